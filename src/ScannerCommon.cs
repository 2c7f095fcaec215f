/*
 * Builds lookup keys for a group, optionally with a scenario number, as a list of parts or as one
 * joined string.
 */
using System.Collections.Generic;
using Quest.Tuning.Common;
using System.Text;
namespace Quest.Tuning.SQLSvr.Scanner
{
    class ScannerCommon
    {
        /// <summary>
        /// A null group gives an empty list; otherwise the list holds the GroupID, plus the
        /// scenario number as text in the two-argument form.
        /// </summary>
        public static List<string> ToKey(Group aTS)
        {
            List<string> lLS = new List<string>(0);

            if (aTS != null)
            {
                lLS.Add(aTS.GroupID);
            }

            return lLS;
        }

        public static List<string> ToKey(Group aTS, int aScenID)
        {
            List<string> lLS = new List<string>(0);

            if (aTS != null)
            {
                lLS.Add(aTS.GroupID);
                lLS.Add(aScenID.ToString());
            }

            return lLS;
        }

        /// <summary>
        /// Joins the parts with no separator: GroupID G1 and scenario 23 give G123, the same string
        /// the Group and int overload below returns for a non-null group.
        /// </summary>
        public static string KeyToString(List<string> aKey)
        {
            StringBuilder lSB = new StringBuilder(0);
            foreach (string Str in aKey)
            {
                lSB.Append(Str);
            }

            return lSB.ToString();
        }

        public static string KeyToString(Group aTS, int aScenID)
        {
            return aTS.GroupID + aScenID;
        }
    }
}
