using System;
using System.IO;
using System.Xml;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// An error reply of the engine: &lt;Error&gt;&lt;ErrMsg&gt;text&lt;/ErrMsg&gt;...&lt;/Error&gt;.
    /// </summary>
    public partial class TCOMError
    {
        private string FMessage = String.Empty;

        public string Message
        {
            get { return FMessage; }
        }

        /// <summary>
        /// True when aXML is an Error document; Message takes its first ErrMsg text.
        /// </summary>
        public bool loadXML(string aXML)
        {
            try
            {
                using (XmlReader lReader = XmlReader.Create(new StringReader(aXML)))
                {
                    lReader.MoveToContent();
                    if (lReader.Name != "Error")
                    {
                        return false;
                    }
                    if (TXMLOperator.gotoNode(lReader, "ErrMsg"))
                    {
                        FMessage = TXMLOperator.readNodeValue(lReader);
                    }
                    return true;
                }
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}
