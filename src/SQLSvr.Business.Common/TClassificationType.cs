namespace Quest.Tuning.SQLSvr.Business.Common
{
    /// <summary>
    /// The class the engine gives a scanned statement; the names are written in TSQL's Classification element.
    /// </summary>
    public enum TClassificationType
    {
        Simple,
        Complex,
        Problematic,
        Invalid
    }
}
