using System;
using System.Data;
using System.Data.Common;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;

namespace Quest.Tuning.SQLSvr.Business.Common
{
    /// <summary>
    /// The scanner's access to a profile's server: TDBAccessHelper plus the objects a database-object or trace-table job can scan.
    /// </summary>
    public partial class TScanDBAccessHelper : TDBAccessHelper
    {
        private const string CObjectsSQL = "SELECT SCHEMA_NAME(o.schema_id) AS SchemaName, o.name AS Name, CASE o.type"
            + " WHEN 'P' THEN 'ScanJobSubType_Procedure' WHEN 'FN' THEN 'ScanJobSubType_ScalarFunction' WHEN 'IF' THEN 'ScanJobSubType_InlineFunction'"
            + " WHEN 'TF' THEN 'ScanJobSubType_TableFunction' WHEN 'V' THEN 'ScanJobSubType_View' WHEN 'TR' THEN 'ScanJobSubType_Trigger'"
            + " ELSE 'ScanJobSubType_TraceTable' END AS SubType FROM sys.objects o WHERE o.type IN ('P', 'FN', 'IF', 'TF', 'V', 'TR')"
            + " OR (o.type = 'U' AND EXISTS (SELECT 1 FROM sys.columns c WHERE c.object_id = o.object_id AND UPPER(c.name) = 'TEXTDATA'))"
            + " ORDER BY 3, 1, 2";

        /// <summary>
        /// The scannable objects of a database, for the add-job wizard: columns SchemaName, Name and SubType (the
        /// TCommonScanJobSubType of the job that scans it: Procedure, ScalarFunction, TableFunction, View, Trigger, or TraceTable
        /// for a table holding a trace's TextData column).
        /// </summary>
        public DataTable GetDatabaseObjects(string aDatabase)
        {
            DataTable lObjects = new DataTable("DatabaseObjects");
            using (DbConnection lConnection = TConnectionManager.OpenConnection(ProfileString, aDatabase))
            using (DbDataReader lReader = Command(lConnection, CObjectsSQL).ExecuteReader())
            {
                lObjects.Load(lReader);
            }
            return lObjects;
        }
    }
}
