using System;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A panel whose SizeChanged work runs once after a burst of resizes: the change is posted to
    /// the message loop and the resizes arriving meanwhile are folded into it.
    /// </summary>
    public partial class AsyncOnSizeChangedBaseUserControlMidLvl : BaseUserControlMidLvl
    {
        private bool FSizeChangePending;

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!IsHandleCreated)
            {
                base.OnSizeChanged(e);
                return;
            }
            if (FSizeChangePending)
                return;
            FSizeChangePending = true;
            BeginInvoke(new Action(() =>
            {
                FSizeChangePending = false;
                base.OnSizeChanged(e);
            }));
        }
    }
}
