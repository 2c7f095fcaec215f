namespace Quest.Tuning.Common
{
    public partial class TBaseCommon
    {
        /// <summary>
        /// The program's modules, named in workflow payloads as their source.
        /// </summary>
        public enum ProductModule
        {
            Scanner
        }
    }
}
