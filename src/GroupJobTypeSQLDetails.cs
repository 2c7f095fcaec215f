/*
 * Holds four per-group counts of SQL statements, classed as problematic, complex, simple or
 * invalid, each read and written through a plain property with no checks.
 */
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.Common;
using System.Resources;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using System.Data.SqlClient;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.SQLSvr.Scanner
{
    #region GroupDetail
    /// <summary>
    /// Summary description for GroupDetail.        
    /// </summary>
    public class GroupJobTypeSQLDetails
    {
        /// <summary>
        /// Each backing field starts at zero until a caller assigns it, and no setter rejects
        /// negative values.
        /// </summary>
        private int FProblematicSQL;
        private int FComplexSQL;
        private int FSimpleSQL;
        private int FInvalidSQL;


        public int ProblematicSQL
        {
            get { return FProblematicSQL; }
            set { FProblematicSQL = value; }
        }
        public int ComplexSQL
        {
            get { return FComplexSQL; }
            set { FComplexSQL = value; }
        }
        public int SimpleSQL
        {
            get { return FSimpleSQL; }
            set { FSimpleSQL = value; }
        }

        public int InvalidSQL
        {
            get { return FInvalidSQL; }
            set { FInvalidSQL = value; }
        }
    }
 #endregion
}
