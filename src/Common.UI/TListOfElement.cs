using System.Collections.Generic;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A typed list that starts empty or from an array.
    /// </summary>
    public partial class TListOfElement<T> : List<T>
    {
        public TListOfElement()
        {
        }

        public TListOfElement(T[] aElements)
            : base(aElements)
        {
        }
    }
}
