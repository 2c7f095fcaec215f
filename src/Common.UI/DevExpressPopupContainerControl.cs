using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The program's popup container, created into a designer's component container so it is
    /// disposed with the control that holds it.
    /// </summary>
    public partial class DevExpressPopupContainerControl : PopupContainerControl
    {
        public DevExpressPopupContainerControl(IContainer aContainer)
        {
            aContainer.Add(this);
        }
    }
}
