namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// A rewrite the converted text of a statement makes (TSQL.CheckSpecialConversion).
    /// </summary>
    public enum TConversionType
    {
        CursorRepalce
    }
}
