using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Preferences
{
    /// <summary>
    /// A page of the preferences dialog: it copies its options into its editors and back, and
    /// answers false with the error text when it cannot.
    /// </summary>
    public partial class ucPrefBase : XtraUserControl
    {
        /// <summary>The page's font and back colour as its designer sets them, applied once the page is shown.</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Appearance.Options.UseFont)
                Font = Appearance.Font;
            if (Appearance.Options.UseBackColor)
                BackColor = Appearance.BackColor;
        }

        public virtual bool LoadSetting(out string aErrMsg)
        {
            aErrMsg = "";
            return true;
        }

        public virtual bool SaveSetting(out string aErrMsg)
        {
            aErrMsg = "";
            return true;
        }

        protected void SetCheckBox(CheckEdit aCheckEdit, TParaBase.ChkProp aProp)
        {
            aCheckEdit.Text = aProp.Caption;
            aCheckEdit.Checked = aProp.Value;
        }

        /// <summary>The spin editor takes the option's range, step and value; the label in its Tag, the caption.</summary>
        protected void SetSpinEdit(NumericUpDown aSpinEdit, TParaBase.SpeProp aProp)
        {
            aSpinEdit.Minimum = aProp.Min;
            aSpinEdit.Maximum = aProp.Max;
            aSpinEdit.Increment = aProp.Step;
            aSpinEdit.Value = aProp.Value;
            if (aSpinEdit.Tag is LabelControl)
                ((LabelControl)aSpinEdit.Tag).Text = aProp.Caption;
        }
    }
}
