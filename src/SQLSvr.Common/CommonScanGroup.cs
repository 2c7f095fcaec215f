/*
 * Holds a group's id, name, description and jobs, and turns them into and out of a Group XML
 * element. Each job's XML is handled by CommonScanJob, so reading a group and writing it again
 * round-trips through the jobs' own toXML and FillfromXML.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// The jobs the add-job wizard makes for a group, sent to the engine in the Group format of src/Group.cs.
    /// </summary>
    public partial class CommonScanGroup : IGroup
    {
        private List<CommonScanJob> FCommonScanJobs = new List<CommonScanJob>();

        public CommonScanGroup()
        {
        }

        /// <summary>
        /// Reads a Group document: its id, name, description and every Job.
        /// </summary>
        public CommonScanGroup(string aXML)
        {
            XElement lRoot = XElement.Parse(aXML);
            // The text may be a Group element or contain one; with none, the group stays empty
            // with null fields.
            XElement lGroup = lRoot.Name == "Group" ? lRoot : lRoot.Descendants("Group").FirstOrDefault();
            if (lGroup == null)
            {
                return;
            }
            GroupID = TXMLOperator.ElementValue(lGroup, "GroupID");
            GroupName = TXMLOperator.ElementValue(lGroup, "GroupName");
            Description = TXMLOperator.ElementValue(lGroup, "Description");
            foreach (XElement lJob in lGroup.Elements("Job"))
            {
                // Each Job is passed on unformatted to CommonScanJob, which reads only the fields
                // present.
                FCommonScanJobs.Add(new CommonScanJob(lJob.ToString(SaveOptions.DisableFormatting)));
            }
        }

        public string GroupID { get; set; }
        public string GroupName { get; set; }
        public string Description { get; set; }

        public List<CommonScanJob> CommonScanJobs
        {
            get { return FCommonScanJobs; }
        }

        public IGroup CloneWithoutJobs()
        {
            // The copy gets a new empty job list, so jobs added to it never reach this group.
            return new CommonScanGroup() { GroupID = GroupID, GroupName = GroupName, Description = Description };
        }

        public string toXML()
        {
            XElement lGroup = new XElement("Group", TXMLOperator.TextElement("GroupID", GroupID), TXMLOperator.TextElement("GroupName", GroupName),
                TXMLOperator.TextElement("Description", Description));
            foreach (CommonScanJob lJob in FCommonScanJobs)
            {
                // Each job's text is parsed back into an element so it nests inside Group instead
                // of being escaped as text.
                lGroup.Add(XElement.Parse(lJob.toXML()));
            }
            return lGroup.ToString(SaveOptions.DisableFormatting);
        }
    }
}
