namespace Quest.Tuning.Preferences
{
    /// <summary>
    /// Preference keys and the property holders the option pages bind to.
    /// </summary>
    public partial class TParaBase
    {
        /// <summary>
        /// Keys of the preferences store (TConnectionManager); the names are the keys written to Settings.xml.
        /// </summary>
        public enum SSParameterKey
        {
            /// <summary>
            /// The member names are the stored keys, so renaming a member leaves any value saved
            /// under the old name unread.
            /// </summary>
            SC_AddJob,
            SC_AutoCreateTempTables,
            SC_ContinCharacter,
            SC_CreateTempTableDataInclude,
            SC_EnableWholeWordMatching,
            SC_InsertUpdateJobsThreadCount,
            SC_NumSkipChars,
            SC_OverrideTempTables,
            SC_OverrideUserTempTables,
            SC_ReportClassification,
            SC_ReportConversion,
            SC_ReportEstClassification,
            SC_ReportEstConversion,
            SC_ReportEstExecutionPlan,
            SC_ReportEstPARepository,
            SC_ReportEstPosition,
            SC_ReportEstSelectedImageMode,
            SC_ReportEstSelectedPA,
            SC_ReportEstSql,
            SC_ReportEstSqlPieClassification,
            SC_ReportEstTempTable,
            SC_ReportExecutionPlan,
            SC_ReportGroupJobStatus,
            SC_ReportGroupJobType,
            SC_ReportGroupSQLClassification,
            SC_ReportPARepository,
            SC_ReportPosition,
            SC_ReportSelectSQLSelectedPA,
            SC_ReportSelectedImageMode,
            SC_ReportSql,
            SC_ReportTempTable,
            SC_ScanQueueThreadCount,
            SC_ScannerDefaultQueueThreadCount,
            SC_ShowAddJobDialog,
            SC_SkipComment,
            SC_SkipTables
        }

        /// <summary>
        /// A check-box option.
        /// </summary>
        public partial class ChkProp
        {
            public ChkProp(string aCaption, bool aValue)
            {
                Caption = aCaption;
                Value = aValue;
            }

            /// <summary>
            /// The caption is fixed at construction, and only Value changes afterwards.
            /// </summary>
            public string Caption { get; private set; }
            public bool Value { get; set; }
        }

        /// <summary>
        /// A numeric option with its range and step.
        /// </summary>
        public partial class SpeProp
        {
            /// <summary>
            /// aValue arrives as an int and is widened to decimal to match Min, Max and Step.
            /// Nothing here checks it against aMin..aMax or aStep, so callers pass a value that is
            /// already in range.
            /// </summary>
            public SpeProp(string aCaption, int aValue, decimal aMin, decimal aMax, decimal aStep)
            {
                Caption = aCaption;
                Value = aValue;
                Min = aMin;
                Max = aMax;
                Step = aStep;
            }

            public string Caption { get; private set; }
            /// <summary>
            /// This setter accepts any decimal, including fractions and values outside Min..Max,
            /// because nothing here clamps it.
            /// </summary>
            public decimal Value { get; set; }
            public decimal Min { get; private set; }
            public decimal Max { get; private set; }
            public decimal Step { get; private set; }
        }

        /// <summary>
        /// An option chosen from the values of T.
        /// </summary>
        public partial class RadProp_Generic<T>
        {
            public RadProp_Generic(string aCaption, T aValue)
            {
                Caption = aCaption;
                Value = aValue;
            }

            public string Caption { get; private set; }
            public T Value { get; set; }
        }
    }
}
