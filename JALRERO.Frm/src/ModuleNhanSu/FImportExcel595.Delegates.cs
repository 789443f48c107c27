/*
 * Declares ActionWaitingForm, a nested delegate type that takes no arguments and returns nothing.
 */
using JALRERO.Core;
using System.Windows.Forms;
using JALRERO.Core.Domain;
using JALRERO.Utils;
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Core595.Domain;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FImportExcel595 : FGiaoDienMau
    {
        public delegate void ActionWaitingForm();
    }
}
