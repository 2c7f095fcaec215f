using System;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Common
{
    public static partial class TSqlsvrCommon
    {
        /// <summary>
        /// The error an engine reply carries (&lt;Error&gt;&lt;ErrMsg&gt;text&lt;/ErrMsg&gt;...&lt;/Error&gt;), or null for any other reply.
        /// </summary>
        public static Exception IsErrorMessage(string aXML)
        {
            TCOMError lError = new TCOMError();
            return lError.loadXML(aXML) ? new Exception(lError.Message) : null;
        }
    }
}
