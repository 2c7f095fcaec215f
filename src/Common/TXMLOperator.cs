using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// XML helpers shared by the model classes. Readers follow the pattern
    /// do { MoveToContent; ...; readX } while (Read()): readNodeValue and readNodeTreeString leave the
    /// reader on the last node of what they consumed, so the next Read reaches the following sibling.
    /// </summary>
    public static partial class TXMLOperator
    {
        /// <summary>
        /// Settings for writing fragments that are embedded in other documents: no XML declaration.
        /// </summary>
        public static XmlWriterSettings InterWriteSettings
        {
            get
            {
                XmlWriterSettings lSettings = new XmlWriterSettings();
                lSettings.OmitXmlDeclaration = true;
                lSettings.Encoding = Encoding.UTF8;
                return lSettings;
            }
        }

        /// <summary>
        /// Tells an engine reply by its root element; any other root (data or an error) is Error.
        /// </summary>
        public static TMessageType getMessageType(string aXML)
        {
            try
            {
                using (XmlReader lReader = XmlReader.Create(new StringReader(aXML)))
                {
                    lReader.MoveToContent();
                    switch (lReader.Name)
                    {
                        case "Complete":
                            return TMessageType.Complete;
                        case "Progress":
                            return TMessageType.Progress;
                        case "CannotBeRetrieved":
                            return TMessageType.CannotBeRetrieved;
                        case "CannotDispatched":
                            return TMessageType.CannotDispatched;
                    }
                }
            }
            catch (Exception)
            {
            }
            return TMessageType.Error;
        }

        /// <summary>
        /// The HtmlDecoded text (text and CDATA) of the element the reader is on; the reader ends on its end tag.
        /// </summary>
        public static string readNodeValue(XmlReader aReader)
        {
            aReader.MoveToContent();
            if (aReader.NodeType != XmlNodeType.Element || aReader.IsEmptyElement)
            {
                return String.Empty;
            }
            int lDepth = aReader.Depth;
            StringBuilder lSB = new StringBuilder();
            while (aReader.Read() && !(aReader.NodeType == XmlNodeType.EndElement && aReader.Depth == lDepth))
            {
                if (aReader.NodeType == XmlNodeType.Text || aReader.NodeType == XmlNodeType.CDATA
                    || aReader.NodeType == XmlNodeType.Whitespace || aReader.NodeType == XmlNodeType.SignificantWhitespace)
                {
                    lSB.Append(aReader.Value);
                }
            }
            return WebUtility.HtmlDecode(lSB.ToString());
        }

        /// <summary>
        /// The outer XML of the element the reader is on; the reader ends on its end tag (on the element itself when empty).
        /// </summary>
        public static string readNodeTreeString(XmlReader aReader)
        {
            aReader.MoveToContent();
            using (XmlReader lSub = aReader.ReadSubtree())
            {
                lSub.MoveToContent();
                return lSub.ReadOuterXml();
            }
        }

        /// <summary>
        /// Moves the reader to the next element named aNodeName; false when there is none.
        /// </summary>
        public static bool gotoNode(XmlReader aReader, string aNodeName)
        {
            do
            {
                aReader.MoveToContent();
                if (aReader.NodeType == XmlNodeType.Element && aReader.Name == aNodeName)
                {
                    return true;
                }
            } while (aReader.Read());
            return false;
        }

        public static string HtmlEncode(string aText)
        {
            return WebUtility.HtmlEncode(aText);
        }

        /// <summary>
        /// &lt;aName&gt;&lt;![CDATA[HtmlEncode(aValue)]]&gt;&lt;/aName&gt;, or null (nothing is added) when aValue is null.
        /// </summary>
        public static XElement TextElement(string aName, string aValue)
        {
            return aValue == null ? null : new XElement(aName, new XCData(HtmlEncode(aValue)));
        }

        /// <summary>
        /// The HtmlDecoded text of aParent's child aName, or null when there is no such child.
        /// </summary>
        public static string ElementValue(XElement aParent, string aName)
        {
            XElement lElement = aParent == null ? null : aParent.Element(aName);
            return lElement == null ? null : WebUtility.HtmlDecode(lElement.Value);
        }
    }
}
