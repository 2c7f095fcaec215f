/*
 * A read-only two-column grid of field captions and values that summarizes a scan job's PA
 * repository settings. The constructor builds the controls and the empty backing table first, so
 * the PAInformation setter can later refill that table and bind it to the grid. Each set clears
 * the table and adds the same nine rows in a fixed order, replacing wildcard or unset values with
 * placeholder text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Quest.Tuning.Common;
using System.Threading;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public class ucPAInformationLookupCtrl : BaseXtraUserControl
    {
        /// <summary>
        /// Backing table for the grid, reused across every PAInformation assignment; it is null
        /// until the constructor calls InitPAInformationTAB.
        /// </summary>
        private DataTable dtbPAInformation;
        private IContainer components;
        private GridControl grdPAInformation;
        private DevExpressGridView grdViewPAInformation;
        private GridColumn colField;
        private GridColumn colValue;
        private GroupControl groupControl1;
        /// <summary>
        /// Captions are looked up once per instance in the UI culture current at construction, so a
        /// later culture change does not relabel the rows.
        /// </summary>
        private string strConnectionName = TLangTran.Text(ScannerLangTranNames.PAConnectionName, Thread.CurrentThread.CurrentUICulture);
        private string strDatabaseName = TLangTran.Text(ScannerLangTranNames.PADatabaseName, Thread.CurrentThread.CurrentUICulture);
        private string strInstanceName = TLangTran.Text(ScannerLangTranNames.PAInstanceName, Thread.CurrentThread.CurrentUICulture);
        private string strHostName = TLangTran.Text(ScannerLangTranNames.PAHostName, Thread.CurrentThread.CurrentUICulture);
        private string strOSUserName = TLangTran.Text(ScannerLangTranNames.PAOSUserName, Thread.CurrentThread.CurrentUICulture);
        private string strProgramName = TLangTran.Text(ScannerLangTranNames.PAProgramName, Thread.CurrentThread.CurrentUICulture);
        private string strExecutionStartTime = TLangTran.Text(ScannerLangTranNames.PAExecutionStartTime, Thread.CurrentThread.CurrentUICulture);
        private string strExecutionEndTime = TLangTran.Text(ScannerLangTranNames.PAExecutionEndTime, Thread.CurrentThread.CurrentUICulture);
        private string strRecordRetrieval = TLangTran.Text(ScannerLangTranNames.PARecordRetrieval, Thread.CurrentThread.CurrentUICulture);
        private string strAnyTime = TLangTran.Text(ScannerLangTranNames.PAAnyTime, Thread.CurrentThread.CurrentUICulture);
        public ucPAInformationLookupCtrl()
        {
            InitializeComponent();
            // Runs after InitializeComponent and before any PAInformation assignment, because the
            // setter writes into the table this creates.
            InitPAInformationTAB();
        }

        /// <summary>
        /// The table's column names match the grid columns' bound field names, "Field" and
        /// "Value", whatever the UI culture.
        /// </summary>
        private void InitPAInformationTAB()
        {
            dtbPAInformation = new DataTable();
            dtbPAInformation.Columns.Add("Field", typeof(string));
            dtbPAInformation.Columns.Add("Value", typeof(string));
        }

        /// <summary>
        /// Write-only; clearing the rows first makes a repeated assignment replace the previous
        /// job's rows instead of appending to them.
        /// </summary>
        public ScanJob PAInformation
        {
            set
            {
                dtbPAInformation.Rows.Clear();
                dtbPAInformation.Rows.Add(new object[] { strConnectionName, TConnectionManager.ReverseConnectionString(value.TelsanixPARepo_ConnectionProfileForPA) });
                dtbPAInformation.Rows.Add(new object[] { strDatabaseName, value.TelsanixPARepo_PADatabase });

                // A value of "%" is shown as "<All>" instead of the raw "%"; the host, OS user and
                // program rows below follow the same rule.
                if (value.TelsanixPARepo_InstanceName != "%")
                {
                    dtbPAInformation.Rows.Add(new object[] { strInstanceName, value.TelsanixPARepo_InstanceName });
                }
                else
                {
                    dtbPAInformation.Rows.Add(new object[] { strInstanceName, "<All>" });
                }

                if (value.TelsanixPARepo_ServerName != "%")
                {
                    dtbPAInformation.Rows.Add(new object[] { strHostName, value.TelsanixPARepo_ServerName });
                }
                else
                {
                    dtbPAInformation.Rows.Add(new object[] { strHostName, "<All>" });
                }

                if (value.TelsanixPARepo_OSUserName != "%")
                {
                    dtbPAInformation.Rows.Add(new object[] { strOSUserName, value.TelsanixPARepo_OSUserName });
                }
                else
                {
                    dtbPAInformation.Rows.Add(new object[] { strOSUserName, "<All>" });
                }

                if (value.TelsanixPARepo_ProgramName != "%")
                {
                    dtbPAInformation.Rows.Add(new object[] { strProgramName, value.TelsanixPARepo_ProgramName });
                }
                else
                {
                    dtbPAInformation.Rows.Add(new object[] { strProgramName, "<All>" });
                }

                // DateTime.MinValue counts as an unset bound and is shown as the localized
                // any-time caption; the end time below follows the same rule.
                if (value.TelsanixPARepo_StartTime != DateTime.MinValue)
                {
                    dtbPAInformation.Rows.Add(new object[] { strExecutionStartTime, value.TelsanixPARepo_StartTime });
                }
                else
                {
                    dtbPAInformation.Rows.Add(new object[] { strExecutionStartTime, strAnyTime });
                }

                if (value.TelsanixPARepo_EndTime != DateTime.MinValue)
                {
                    dtbPAInformation.Rows.Add(new object[] { strExecutionEndTime, value.TelsanixPARepo_EndTime });
                }
                else
                {
                    dtbPAInformation.Rows.Add(new object[] { strExecutionEndTime, strAnyTime });
                }

                // An empty statistic string shows "<All>"; otherwise the row count and the
                // statistic's display text are combined, for example RowCount 50 with display text
                // "Duration" gives "Top 50, Duration".
                if (value.TelsanixPARepo_Statistic != "")
                {
                    string strStatistic = TSqlsvrCommon.GetPAStatisticDisplayText(value.TelsanixPARepo_Statistic);
                    string strRetrieval = string.Format(@"Top {0}, {1}", value.TelsanixPARepo_RowCount, strStatistic);
                    dtbPAInformation.Rows.Add(new object[] { strRecordRetrieval, strRetrieval });
                }
                else
                {
                    dtbPAInformation.Rows.Add(new object[] { strRecordRetrieval, "<All>" });
                }

                // The same table instance is reassigned on each set, after all rows have been
                // added.
                grdPAInformation.DataSource = dtbPAInformation;
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills the group box, and its view disallows editing,
        /// filtering, sorting and column menus, so the rows stay in the order the setter added
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdPAInformation = new GridControl();
            this.grdViewPAInformation = new DevExpressGridView();
            this.colField = new GridColumn();
            this.colValue = new GridColumn();
            this.groupControl1 = new GroupControl();
            ((ISupportInitialize)(this.grdPAInformation)).BeginInit();
            ((ISupportInitialize)(this.grdViewPAInformation)).BeginInit();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdPAInformation
            // 
            this.grdPAInformation.Dock = DockStyle.Fill;
            this.grdPAInformation.EmbeddedNavigator.Name = "";
            this.grdPAInformation.Location = new Point(2, 20);
            this.grdPAInformation.MainView = this.grdViewPAInformation;
            this.grdPAInformation.Name = "grdPAInformation";
            this.grdPAInformation.Size = new Size(414, 292);
            this.grdPAInformation.TabIndex = 2;
            this.grdPAInformation.ViewCollection.AddRange(new BaseView[] { this.grdViewPAInformation });
            // 
            // grdViewPAInformation
            // 
            this.grdViewPAInformation.Appearance.EvenRow.BackColor = Color.FromArgb(231, 242, 254);
            this.grdViewPAInformation.Appearance.EvenRow.BorderColor = Color.Black;
            this.grdViewPAInformation.Appearance.EvenRow.Options.UseBackColor = true;
            this.grdViewPAInformation.Appearance.EvenRow.Options.UseBorderColor = true;
            this.grdViewPAInformation.Appearance.OddRow.BackColor = Color.White;
            this.grdViewPAInformation.Appearance.OddRow.ForeColor = Color.Black;
            this.grdViewPAInformation.Appearance.OddRow.Options.UseBackColor = true;
            this.grdViewPAInformation.Appearance.OddRow.Options.UseForeColor = true;
            this.grdViewPAInformation.BorderStyle = BorderStyles.NoBorder;
            this.grdViewPAInformation.Columns.AddRange(new GridColumn[] { this.colField, this.colValue });
            this.grdViewPAInformation.GridControl = this.grdPAInformation;
            this.grdViewPAInformation.Name = "grdViewPAInformation";
            this.grdViewPAInformation.OptionsBehavior.Editable = false;
            this.grdViewPAInformation.OptionsCustomization.AllowFilter = false;
            this.grdViewPAInformation.OptionsCustomization.AllowSort = false;
            this.grdViewPAInformation.OptionsMenu.EnableColumnMenu = false;
            this.grdViewPAInformation.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewPAInformation.OptionsView.ShowGroupPanel = false;
            this.grdViewPAInformation.OptionsView.ShowHorzLines = false;
            this.grdViewPAInformation.OptionsView.ShowIndicator = false;
            this.grdViewPAInformation.OptionsView.ShowVertLines = false;
            // 
            // colField
            // 
            this.colField.AppearanceCell.BackColor = Color.AliceBlue;
            this.colField.AppearanceCell.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.colField.AppearanceCell.Options.UseBackColor = true;
            this.colField.AppearanceCell.Options.UseFont = true;
            this.colField.Caption = "Field";
            this.colField.FieldName = "Field";
            this.colField.Name = "colField";
            this.colField.Visible = true;
            this.colField.VisibleIndex = 0;
            // 
            // colValue
            // 
            this.colValue.AppearanceCell.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.colValue.AppearanceCell.Options.UseFont = true;
            this.colValue.Caption = "Value";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl1.Controls.Add(this.grdPAInformation);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(418, 314);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "PA Job Information";
            // 
            // ucPAInformationLookupCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "ucPAInformationLookupCtrl";
            this.Size = new Size(418, 314);
            ((ISupportInitialize)(this.grdPAInformation)).EndInit();
            ((ISupportInitialize)(this.grdViewPAInformation)).EndInit();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
