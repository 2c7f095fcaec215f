using System.Windows.Forms;
using System.Xml.Linq;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Saves where a control sits and how large it is.
    /// </summary>
    public partial class SaveLayout
    {
        public void SaveFormLayout(string aFileName, Control aControl)
        {
            new XElement("Layout", new XAttribute("Name", aControl.Name), new XAttribute("Left", aControl.Left), new XAttribute("Top", aControl.Top),
                new XAttribute("Width", aControl.Width), new XAttribute("Height", aControl.Height)).Save(aFileName);
        }
    }
}
