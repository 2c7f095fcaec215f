/*
 * Keeps an ordered list of Group objects that can be filled by parsing an XML string, edited one
 * group at a time, or merged from another Groups instance. Parsing saves the input text and, for
 * each Group element, stores its markup in GroupXMLs and a Group built from that markup in the
 * collection. The indexer throws on a bad index, while GetGroup and GetaCloneGroupWithoutJobs
 * return null. toXML writes only the Path value back out, not the groups.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.Common;
using System.IO;
using System.Xml;
using System.Resources;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Summary description for Group collection.        
    /// </summary>
    public class Groups : IGroups
    {
        #region IGroups Members

        private List<string> FGroupXMLs;
        private List<Group> FGroupCollection;   // Group Collection
        private string FOrgXML;// original XML string for passed in
        private string FPath;

        /// <summary>
        /// Chains to the parameterless constructor first so both lists exist before FillDatafromXML
        /// appends to them.
        /// </summary>
        public Groups(string aXML)
            : this()
        {
            FillDatafromXML(aXML);
        }

        public Groups()
        {
            FOrgXML = null;
            FPath = null;

            FGroupXMLs = new List<string>();
            FGroupCollection = new List<Group>();
        }

        public List<string> GroupXMLs
        {
            get 
            {
                return FGroupXMLs;
            }

        }

        /// <summary>
        /// Throws a plain Exception carrying the resource text rcScanner.OutOfBound for any index
        /// outside 0 to Count - 1; GetGroup gives null for the same case instead.
        /// </summary>
        public Group this[int Index]
        {
            get
            {
                if (Index >= 0 && Index < FGroupCollection.Count)
                {
                    return FGroupCollection[Index];
                }
                else
                {
                    throw new Exception(rcScanner.OutOfBound);
                }
            }
        }

        public int Count
        {
            get
            {
                return FGroupCollection.Count;
            }
        }

        public string OrgXML
        {
            get
            {
                return FOrgXML;
            }
        }

        public string Path
        {
            get
            {
                return FPath;
            }
            set
            {
                FPath = value;
            }
        }

        /// <summary>
        /// The setter swaps in another list without touching GroupXMLs, so after it the two lists
        /// no longer line up by index.
        /// </summary>
        public List<Group> GroupCollection
        {
            get
            {
                return FGroupCollection;
            }
            set
            {
                FGroupCollection = value;
            }
        }

        #region Write xml operation
        /// <summary>
        /// Produces a document with a Groups root holding one Path element whose text is FPath
        /// HTML-encoded and wrapped in CDATA; WriteEndDocument closes the still-open Groups
        /// element.
        /// </summary>
        public string toXML()
        {
            StringBuilder lStrB = new StringBuilder();
            using (XmlWriter Writer = XmlWriter.Create(lStrB, TXMLOperator.InterWriteSettings))
            {
                Writer.WriteStartDocument();
                Writer.WriteStartElement("Groups");
                Writer.WriteStartElement("Path");
                Writer.WriteCData(TXMLOperator.HtmlEncode(FPath));
                Writer.WriteEndElement();

                Writer.WriteEndDocument();
                Writer.Close();
            }

            return lStrB.ToString();
        }

        #endregion

        #region XML conversion

        /// <summary>
        /// Appends rather than replaces: a second call keeps the groups from the first and adds its
        /// own, while OrgXML holds only the latest input.
        /// </summary>
        public void FillDatafromXML(string aXML)
        {
            FOrgXML = aXML;

            string lGroup;
            using (StringReader lStrRdr = new StringReader(aXML))
            {
                using (XmlReader lXmlReader = XmlReader.Create(lStrRdr))
                {
                    TXMLOperator.gotoNode(lXmlReader, "Groups");
                    // Runs until the reader reaches end of file; any node that is not a Group
                    // element is stepped over with Read so the loop keeps moving forward.
                    while (!lXmlReader.EOF)
                    {
                        lXmlReader.MoveToContent();

                        if (lXmlReader.NodeType == XmlNodeType.Element && lXmlReader.Name == "Group")
                        {
                            lGroup = TXMLOperator.readNodeTreeString(lXmlReader);
                            FGroupXMLs.Add(lGroup);
                            FGroupCollection.Add(new Group(lGroup));
                        }
                        else
                        {
                            lXmlReader.Read();
                        }
                    }
                }
            }
        }
        #endregion

        public IGroup GetNewGroup()
        {
            Group lGroup = new Group();
            return lGroup;
        }

        public IGroup GetGroup(int Index)
        {
            IGroup lGroup = null;

            if (Index >= 0 && Index < FGroupCollection.Count)
            {
                lGroup = FGroupCollection[Index];
            }

            return lGroup;
        }

        /// <summary>
        /// Add Group
        /// </summary>
        /// <param name="aGroup"></param>
        /// <returns></returns>
        public bool AddGroup(IGroup aGroup)
        {
            // Only the concrete Group type is accepted; any other IGroup or null gives false, and
            // the same group can be added more than once.
            bool lResult;

            if (aGroup is Group)
            {
                FGroupCollection.Add((Group)aGroup);
                lResult = true;
            }
            else
            {
                lResult = false;
            }

            return lResult;
        }

        /// <summary>
        /// Remove Group
        /// </summary>
        /// <param name="aGroup"></param>
        /// <returns></returns>
        public bool RemoveGroup(IGroup aGroup)
        {
            // Gives true for any Group argument whether or not it was in the list, removing only
            // the first matching entry; null or other IGroup types give false.
            bool lResult;

            if (aGroup is Group)
            {
                FGroupCollection.Remove((Group)aGroup);
                lResult = true;
            }
            else
            {
                lResult = false;
            }

            return lResult;
        }

        public IGroup GetaCloneGroupWithoutJobs(int Index)
        {
            Group lGroup = null;
            // The test reduces to 0 <= Index < Count: for Index 2 with three groups, 3 >= 3 passes
            // and a copy of the third group without its jobs is returned, otherwise null.
            if (Index >= 0 && FGroupCollection.Count != 0 && FGroupCollection.Count >= Index + 1)
            {
                lGroup = (Group)FGroupCollection[Index].CloneWithoutJobs();
            }

            return lGroup;
        }

        public void AddOrUpdateGroup(Group aGroup)
        {
            // Matching goes through List.Contains and IndexOf, so it depends on how Group defines
            // equality; the first match is updated in place with the incoming group's data, not
            // replaced.
            if (FGroupCollection.Contains(aGroup))
            {
                int lIndex = FGroupCollection.IndexOf(aGroup);

                FGroupCollection[lIndex].UpdateGroupAllInfo(aGroup);
            }
            else
            {
                FGroupCollection.Add(aGroup);
            }

        }

        public void AddOrUpdateGroup(Groups aGroup)
        {
            // Reads the other instance's private list directly; an empty source returns at once,
            // and each of its groups goes through the single-group merge above.
            if (aGroup.FGroupCollection.Count <= 0)
            {
                return;
            }

            foreach (Group lGroup in aGroup.FGroupCollection)
            {
                this.AddOrUpdateGroup(lGroup);
            }
        }
        #endregion

    }
}
