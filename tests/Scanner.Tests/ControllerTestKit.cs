using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;

namespace Scanner.Tests
{
    /// <summary>
    /// One action the controller handed to the UI: the action, the panel it was sent to (null when bare) and its payload.
    /// </summary>
    public class TUIRecord
    {
        public TScannerControllerActions Action;
        public object Caller;
        public object Payload;
    }

    /// <summary>
    /// The one controller of the test run (it is a singleton) with the real engine stand-in, its data folder, and a
    /// TExecuteInUI that records every action it is handed.
    /// </summary>
    public class ControllerFixture : IDisposable
    {
        public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "ControllerTests" + Guid.NewGuid().ToString("N"));
        private static readonly List<TUIRecord> FRecords = new List<TUIRecord>();
        private static TScannerController FController;

        /// <summary>
        /// The controller is a process-wide singleton that keeps the first TExecuteInUI it is given, so every test that needs
        /// it comes through this fixture; a test that wants the actions delivered elsewhere too (e.g. to panels) sets this.
        /// </summary>
        public static TExecuteInUI Forward;

        public const string CServer = "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=postgres";

        public ControllerFixture()
        {
            UseDataFolder();
            lock (FRecords)
            {
                FController = FController ?? TScannerController.getScannerController(Record);
            }
        }

        public void Dispose()
        {
            foreach (string lFile in Directory.GetFiles(DataFolder, "*.sql"))
            {
                File.Delete(lFile);
            }
        }

        public static void UseDataFolder()
        {
            Directory.CreateDirectory(DataFolder);
            Environment.SetEnvironmentVariable("SCANNER_DATA", DataFolder);
        }

        public TScannerController Controller
        {
            get { return FController; }
        }

        private static object Record(object aAction, object aPayload)
        {
            TCommandWithCallerID lCommand = aAction as TCommandWithCallerID;
            lock (FRecords)
            {
                FRecords.Add(new TUIRecord { Action = (TScannerControllerActions)(lCommand != null ? lCommand.ActionCommand : aAction),
                    Caller = lCommand != null ? lCommand.UserControlID : null, Payload = aPayload });
                Monitor.PulseAll(FRecords);
            }
            TExecuteInUI lForward = Forward;
            return lForward == null ? null : lForward(aAction, aPayload);
        }

        /// <summary>
        /// The records made so far, from index aFrom on.
        /// </summary>
        public List<TUIRecord> Records(int aFrom = 0)
        {
            lock (FRecords)
            {
                return FRecords.Skip(aFrom).ToList();
            }
        }

        public int Mark()
        {
            lock (FRecords)
            {
                return FRecords.Count;
            }
        }

        /// <summary>
        /// Waits (up to 60 s) for a record from index aFrom on that matches; fails the test when none comes.
        /// </summary>
        public TUIRecord WaitFor(int aFrom, Func<TUIRecord, bool> aMatch, string aWhat)
        {
            DateTime lEnd = DateTime.Now.AddSeconds(60);
            lock (FRecords)
            {
                while (true)
                {
                    TUIRecord lRecord = FRecords.Skip(aFrom).FirstOrDefault(aMatch);
                    if (lRecord != null)
                    {
                        return lRecord;
                    }
                    TimeSpan lLeft = lEnd - DateTime.Now;
                    Assert.True(lLeft > TimeSpan.Zero, "No " + aWhat + " came; got: " + string.Join(", ", FRecords.Skip(aFrom).Select(r => r.Action)));
                    Monitor.Wait(FRecords, lLeft);
                }
            }
        }

        public TUIRecord WaitFor(int aFrom, TScannerControllerActions aAction, string aGroupID)
        {
            return WaitFor(aFrom, r => r.Action == aAction && GroupIDOf(r.Payload) == aGroupID, aAction.ToString());
        }

        public static string GroupIDOf(object aPayload)
        {
            return aPayload is Group ? ((Group)aPayload).GroupID : aPayload is ScanJob ? ((ScanJob)aPayload).GroupID
                : aPayload is CommonScanGroup ? ((CommonScanGroup)aPayload).GroupID : null;
        }

        /// <summary>
        /// Catches the message boxes shown while it lives: their texts (Mono's message box keeps it in msgbox_text), each box
        /// closed at once.
        /// </summary>
        public sealed class MessageBoxes : IDisposable
        {
            private readonly System.Windows.Forms.Timer FTimer = new System.Windows.Forms.Timer { Interval = 100 };
            public readonly List<string> Texts = new List<string>();

            public MessageBoxes()
            {
                FTimer.Tick += (s, e) =>
                {
                    foreach (Form lBox in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Texts.Add((string)lBox.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lBox));
                        lBox.Close();
                    }
                };
                FTimer.Start();
            }

            public void Dispose()
            {
                FTimer.Dispose();
            }
        }

        /// <summary>The workspace in a Form, as the program hosts it, with the controller's UI actions forwarded to it while aTest runs.</summary>
        public static void InWorkspace(Action<ScannerBaseUserControl> aTest)
        {
            using (Form lForm = new Form { Size = new System.Drawing.Size(1100, 800) })
            {
                ScannerBaseUserControl lWorkspace = new ScannerBaseUserControl { Dock = DockStyle.Fill };
                lForm.Controls.Add(lWorkspace);
                Forward = lWorkspace.ExecuteInUI;
                try
                {
                    lForm.Show();
                    aTest(lWorkspace);
                }
                finally
                {
                    Forward = null;
                }
            }
        }

        #region Requests as the panels make them
        public void Dispatch(TScannerUIActions aAction, TScanMidUIs aCaller, object aMessage)
        {
            Controller.ExecuteInController_Dispatcher(new TCommandWithCallerID(aAction, aCaller), aMessage);
        }

        public Group CreateGroup(string aName)
        {
            Group lGroup = (Group)Controller.ExecuteInController(TScannerUIActions.ScanGroup_Add, new Group() { GroupName = aName });
            Assert.False(string.IsNullOrEmpty(lGroup.GroupID));
            return lGroup;
        }

        /// <summary>
        /// Adds source-file jobs for the files (through the group list's ScanJob_Insert) and returns the group with the added jobs.
        /// </summary>
        public Group InsertFileJobs(Group aGroup, params string[] aFiles)
        {
            return InsertFileJobs(aGroup, TCommonScanJobType.ScanJobType_File, TCommonScanJobSubType.ScanJobSubType_Default, null, aFiles);
        }

        /// <summary>The jobs of that type for the files, on the connection (null: none).</summary>
        public Group InsertFileJobs(Group aGroup, TCommonScanJobType aType, TCommonScanJobSubType aSubType, string aConnectionProfile, params string[] aFiles)
        {
            CommonScanGroup lAdd = new CommonScanGroup() { GroupID = aGroup.GroupID, GroupName = aGroup.GroupName };
            foreach (string lFile in aFiles)
            {
                lAdd.CommonScanJobs.Add(new CommonScanJob() { JobType = aType, JobSubType = aSubType,
                    Name = Path.GetFileName(lFile), PathORSchema = Path.GetDirectoryName(lFile), ConnectionProfile = aConnectionProfile });
            }
            int lMark = Mark();
            Dispatch(TScannerUIActions.ScanJob_Insert, TScanMidUIs.GroupList, lAdd);
            WaitFor(lMark, TScannerControllerActions.ScanJob_CompleteAdd, aGroup.GroupID);
            Group lGroup = (Group)aGroup.CloneWithoutJobs();
            foreach (TUIRecord lAdded in Records(lMark).Where(r => r.Action == TScannerControllerActions.ScanJob_Add))
            {
                lGroup.ScanJobs.AddRange(Group.Clone((CommonScanGroup)lAdded.Payload).ScanJobs);
            }
            Assert.Equal(aFiles.Length, lGroup.ScanJobs.Count);
            return lGroup;
        }

        /// <summary>A scanned source-file job whose statements the stand-in server explains.</summary>
        public Group ScannedServerJob(string aName, params string[] aStatements)
        {
            Group lGroup = InsertFileJobs(CreateGroup(aName), TCommonScanJobType.ScanJobType_File, TCommonScanJobSubType.ScanJobSubType_Default, CServer,
                WriteSource(aName + ".sql", aStatements));
            int lMark = Mark();
            Dispatch(TScannerUIActions.ScanJob_Scan, TScanMidUIs.JobList, Only(lGroup, lGroup.ScanJobs[0]));
            WaitFor(lMark, TScannerControllerActions.ScanJob_CompleteScan, lGroup.GroupID);
            return lGroup;
        }

        /// <summary>
        /// A file in the data folder with the given statements, one a line.
        /// </summary>
        public static string WriteSource(string aName, IEnumerable<string> aLines)
        {
            string lFile = Path.Combine(DataFolder, aName);
            File.WriteAllLines(lFile, aLines);
            return lFile;
        }

        /// <summary>
        /// A copy of the group holding only the named jobs, as the job list sends it.
        /// </summary>
        public static Group Only(Group aGroup, params ScanJob[] aJobs)
        {
            Group lGroup = (Group)aGroup.CloneWithoutJobs();
            foreach (ScanJob lJob in aJobs)
            {
                lGroup.ScanJobs.Add(lJob.CloneWithoutSqls());
            }
            return lGroup;
        }
        #endregion
    }

    /// <summary>The WinForms steps that the tests which show forms share.</summary>
    public static class WinFormsKit
    {
        /// <summary>Runs the UI (the panels' replies come through Invoke) until aDone holds, at most 60 s.</summary>
        public static void Until(Func<bool> aDone, string aWhat)
        {
            DateTime lEnd = DateTime.Now.AddSeconds(60);
            while (!aDone())
            {
                Assert.True(DateTime.Now < lEnd, "No " + aWhat);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The one control of that name below aRoot.</summary>
        public static T Find<T>(Control aRoot, string aName) where T : Control
        {
            return (T)aRoot.Controls.Find(aName, true).Single();
        }

        /// <summary>Every control below aRoot, each before its own children.</summary>
        public static IEnumerable<Control> Descendants(Control aRoot)
        {
            return aRoot.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>One request to the workspace's concurrency table, for the action or status on those keys.</summary>
        public static ConcurrentSearchingRtn Ask(this BaseUserControl aWorkspace, ConcurrentAction aAction, object aProcessing, object aStatus, params string[] aKeys)
        {
            List<TConcurrentSearchingObj> lList = new List<TConcurrentSearchingObj> { new TConcurrentSearchingObj(new TConcurrentObj(new List<string>(aKeys), aProcessing, aStatus), aAction) };
            return aWorkspace.ConcurrentManipulation(ref lList);
        }
    }
}
