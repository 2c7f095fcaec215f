/*
 * Adds one private integer constant to this partial user control class.
 */
using System;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanGroupSummaryUI : BaseUserControlMidLvl
    {
        private const Int32 C_Status_ImgBounds = 18;
    }
}
