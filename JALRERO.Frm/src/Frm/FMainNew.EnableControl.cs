/*
 * Hides the inherited EnableControl with one that toggles ultraExplorerBar1 and then calls
 * RefreshControlState.
 */
using LORSANIA.Data.WinForm;

namespace JALRERO.Frm.Frm
{
    public partial class FMainNew : FormContainerBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new void EnableControl(bool enable)
        {
            SetControlEnabled(ultraExplorerBar1, enable);
            RefreshControlState();
        }
    }
}
