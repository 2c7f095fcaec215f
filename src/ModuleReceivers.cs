// Stand-in for the modules of the larger program that the scanner hands work to (optimize SQL, plan control, index
// analysis; they are not part of this program): a plain receiver registered for their controllers' locations at the
// program's start. It keeps what it is handed and shows it in a window: the SQL, its connection, parsing database and
// user, the statements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// One hand-off as received: where, which workflow command and its message.
    /// </summary>
    public partial class TModuleHandOff
    {
        public TMessageLocation Location;
        public WorkflowControllerCommandType Command;
        public object Message;
    }

    /// <summary>
    /// The receiver registered for a module's location (Register: Engine and Indexing). It has no engine and no queues.
    /// </summary>
    public partial class TModuleReceiver : TWinBaseController
    {
        /// <summary>
        /// One list is shared by every receiver and is read from any thread, so each access locks
        /// on the list itself.
        /// </summary>
        private static readonly List<TModuleHandOff> FReceived = new List<TModuleHandOff>();
        private readonly TMessageLocation FLocation;

        /// <summary>
        /// Null and empty arguments mean no engine and no queues. Register keeps no reference, so
        /// the instance lives on only through what the base constructor does with it.
        /// </summary>
        private TModuleReceiver(TMessageLocation aLocation) : base(aLocation, null, 0, new int[0])
        {
            FLocation = aLocation;
        }

        /// <summary>Registers the receivers of the modules the scanner hands work to.</summary>
        public static void Register()
        {
            new TModuleReceiver(TMessageLocation.Engine);
            new TModuleReceiver(TMessageLocation.Indexing);
        }

        /// <summary>The hand-offs received so far.</summary>
        public static List<TModuleHandOff> HandOffs
        {
            // Returns a copy taken under the lock, so callers can enumerate it while hand-offs
            // keep arriving.
            get { lock (FReceived) return FReceived.ToList(); }
        }

        public override object ProcessControllerRequest(object aCommand, object aMessage)
        {
            // A command boxed as any other type throws InvalidCastException here, before anything
            // is recorded.
            TModuleHandOff lHandOff = new TModuleHandOff() { Location = FLocation, Command = (WorkflowControllerCommandType)aCommand, Message = aMessage };
            lock (FReceived)
            {
                FReceived.Add(lHandOff);
            }
            // An open form is needed to reach the UI thread. With no form open, the hand-off is
            // only recorded.
            Form lMain = Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (lMain != null)
            {
                // BeginInvoke returns at once, so the caller does not wait while the window is
                // built.
                lMain.BeginInvoke(new Action(() => Show(lHandOff, lMain)));
            }
            return null;
        }

        /// <summary>The message's fields, one a line (lists an item a line).</summary>
        public static string Describe(object aMessage)
        {
            // Only public fields are listed, not properties. A null message gives an empty string.
            StringBuilder lText = new StringBuilder();
            foreach (FieldInfo lField in aMessage == null ? new FieldInfo[0] : aMessage.GetType().GetFields())
            {
                object lValue = lField.GetValue(aMessage);
                // Strings are IEnumerable too, and excluding them here keeps a string from being
                // listed a character at a time.
                IEnumerable lList = lValue is string ? null : lValue as IEnumerable;
                lText.Append(lField.Name).Append(": ");
                // A string starting with "<" is read as XML, with each child element on an
                // indented line. For example, <L><Sql Id="3">a &amp;amp; b</Sql></L> gives "  Sql
                // Id=3: a & b". Malformed XML throws out of Describe.
                if (lValue is string && ((string)lValue).StartsWith("<"))
                {
                    foreach (XElement lItem in XElement.Parse((string)lValue).Elements())
                    {
                        lText.AppendLine().Append("  ").Append(lItem.Name).Append(string.Concat(lItem.Attributes().Select(a => " " + a.Name + "=" + a.Value)))
                            .Append(": ").Append(WebUtility.HtmlDecode(lItem.Value));
                    }
                    lText.AppendLine();
                    continue;
                }
                // Each list item is written as its public properties in "Name=value" form joined
                // by spaces, with items separated by ", ". A null field prints as an empty value.
                lText.AppendLine(lList == null ? Convert.ToString(lValue) : string.Join(", ", lList.Cast<object>().Select(i =>
                    string.Join(" ", i.GetType().GetProperties().Select(p => p.Name + "=" + p.GetValue(i))))));
            }
            return lText.ToString();
        }

        private static void Show(TModuleHandOff aHandOff, Form aOwner)
        {
            Form lWindow = new Form() { Text = aHandOff.Location + " module received " + aHandOff.Command, Size = new Size(640, 420), StartPosition = FormStartPosition.CenterParent };
            TextBox lText = new TextBox() { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                Font = new Font("Courier New", 9F), Text = Describe(aHandOff.Message).Replace("\r\n", "\n").Replace("\n", Environment.NewLine) };
            lWindow.Controls.Add(lText);
            // Clears the whole-text selection the box would show when it first takes focus.
            lWindow.Shown += (s, e) => lText.Select(0, 0);
            // The window is modeless and owned by the main form, so several windows can be open at
            // once and they close with that form.
            lWindow.Show(aOwner);
        }

        #region A receiver runs no work of its own
        /// <summary>
        /// Every other controller entry point does nothing and returns null, "" or 0. Only
        /// ProcessControllerRequest acts.
        /// </summary>
        public override TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM() { return new TSQLTuningBaseCOMWrapper[0]; }
        public override object ProcessUIRequest(object aCommand, object aMessage) { return null; }
        public override object ProcessUIRequest_Dispatcher(object aCommand, object aMessage) { return null; }
        public override object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage) { return null; }
        public override void ProcessUpdateActiveTab(string aXML) { }
        public override object ProcessBroadcastRequest(object aCommand, object aMessage) { return null; }
        public override string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType) { return ""; }
        public override void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage) { aPreCommand = aPreMessage = null; }
        public override void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn) { }
        protected override object ProcessBuildBatchContextToOneContext(object aCommand, List<object> aContextes) { return null; }
        public override void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList) { }
        public override void ProcessAbortHandle(object aDispatcherList) { }
        public override void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList) { }
        public override void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction) { }
        public override void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction) { }
        public override string ProcessEngineRequest(object aCommand, object aMessageSend, string aMessageReturn) { return ""; }
        public override int ProcessGetDispatcherQueue(object aCommand, object aContext) { return 0; }
        public override int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList) { return 0; }
        public override void ProcessUsageStatisticsCollection(object aCommand, object aMessage) { }
        #endregion
    }
}
