namespace Quest.Tuning.SQLSvr.Scanner {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class rcLayouts {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcLayouts() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.SQLSvr.Scanner.rcLayouts", typeof(rcLayouts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string GroupListGrid {
            get {
                return ResourceManager.GetString("GroupListGrid", resourceCulture);
            }
        }

        internal static string GroupSummaryBar {
            get {
                return ResourceManager.GetString("GroupSummaryBar", resourceCulture);
            }
        }

        internal static string GroupSummaryLayout {
            get {
                return ResourceManager.GetString("GroupSummaryLayout", resourceCulture);
            }
        }
        
        internal static string ScannerExplorerLayout {
            get {
                return ResourceManager.GetString("ScannerExplorerLayout", resourceCulture);
            }
        }
        
        internal static string ScannerJobBar {
            get {
                return ResourceManager.GetString("ScannerJobBar", resourceCulture);
            }
        }
        
        internal static string ScannerJobDetailView {
            get {
                return ResourceManager.GetString("ScannerJobDetailView", resourceCulture);
            }
        }
        
        internal static string ScannerJobGrid {
            get {
                return ResourceManager.GetString("ScannerJobGrid", resourceCulture);
            }
        }
        
        internal static string ScannerJobLayout {
            get {
                return ResourceManager.GetString("ScannerJobLayout", resourceCulture);
            }
        }
        
        internal static string ScannerSQLDetailMidUILayout {
            get {
                return ResourceManager.GetString("ScannerSQLDetailMidUILayout", resourceCulture);
            }
        }
        
        internal static string ScannerSQLDetailMidUIText {
            get {
                return ResourceManager.GetString("ScannerSQLDetailMidUIText", resourceCulture);
            }
        }
        
        internal static string ScannerSQLMidUIBar {
            get {
                return ResourceManager.GetString("ScannerSQLMidUIBar", resourceCulture);
            }
        }
        
        internal static string ScannerSQLMidUIGrid {
            get {
                return ResourceManager.GetString("ScannerSQLMidUIGrid", resourceCulture);
            }
        }
        
        internal static string ScannerSQLMidUILayout {
            get {
                return ResourceManager.GetString("ScannerSQLMidUILayout", resourceCulture);
            }
        }

        internal static string ScannerSQLSummaryMidUIBar {
            get {
                return ResourceManager.GetString("ScannerSQLSummaryMidUIBar", resourceCulture);
            }
        }

        internal static string ScannerSQLSummaryMidUIGrid {
            get {
                return ResourceManager.GetString("ScannerSQLSummaryMidUIGrid", resourceCulture);
            }
        }

        internal static string ScannerSQLSummaryMidUILayout {
            get {
                return ResourceManager.GetString("ScannerSQLSummaryMidUILayout", resourceCulture);
            }
        }
    }
}
