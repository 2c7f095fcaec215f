using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Scanner engine COM wrapper
    /// </summary>
    public class TScanEng : TWinSQLTuningBaseCOMWrapper
    {
        private static TScanEng FScanEng = null;

        //Constructor is private to ensure that only one instance of TScanEng is created
        private TScanEng()
            : base()
        {
            // The relative path resolves against the process's current working directory, not this
            // assembly's folder.
            FPathedEngine = @".\QTScanLib.dll";
        }

        /// <summary>
        /// Only one instance of the class is created and returned by this API. 
        /// </summary>
        public static TScanEng getScanEng()
        {
            // Created lazily on the first call. Every later call returns this same instance, so
            // all callers share one engine handle.
            if (FScanEng == null)
                FScanEng = new TScanEng();

            return FScanEng;
        }
    }
}
