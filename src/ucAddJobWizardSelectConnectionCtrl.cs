using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// The wizard's connection page (all job types): one of the configured connection profiles becomes the connection of every
    /// job added.
    /// </summary>
    public partial class ucAddJobWizardSelectConnectionCtrl : ucBaseAddScanJobWizardCtrl
    {
        public ucAddJobWizardSelectConnectionCtrl()
        {
            Name = "ucAddJobWizardSelectConnectionCtrl";
            NewConnectionChooser(this, 16);
        }
    }
}
