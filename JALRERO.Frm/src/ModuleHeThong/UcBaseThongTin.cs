using System.Windows.Forms;

namespace JALRERO.Frm.ModuleHeThong
{
    /// <summary>
    /// Nền của các màn hình thông tin đơn vị (ThongTinChung, ThongTinChungHCM) đặt trong ThongTinDonVi:
    /// bật/tắt nhập liệu, kiểm tra và lưu.
    /// </summary>
    public class UcBaseThongTin : UserControl
    {
        /// <summary>
        /// Hiện phần mở rộng của màn hình
        /// </summary>
        public bool VisibleExpander { get; set; } = true;

        /// <summary>
        /// Khởi tạo các control sau InitializeComponent
        /// </summary>
        public virtual void InitControl()
        {
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Cho phép/không cho phép sửa các ô nhập của màn hình
        /// </summary>
        public virtual void EnabledText(bool enabled)
        {
            SetEditorsEnabled(this, enabled);
        }

        /// <summary>
        /// Cho phép/không cho phép sửa nhóm ô nhập thứ hai (theo vùng của cơ quan BHXH)
        /// </summary>
        public virtual void EnabledText2(bool enabled)
        {
        }

        public virtual bool ValidateValue()
        {
            return true;
        }

        public virtual void btnLuu_Click()
        {
        }

        /// <summary>
        /// Đóng form chứa màn hình khi nó là hộp thoại, trả OK khi đã lưu
        /// </summary>
        public void CLoseForm(bool daLuu)
        {
            Form form = FindForm();
            if (form != null && form.Modal)
            {
                form.DialogResult = daLuu ? DialogResult.OK : DialogResult.Cancel;
                form.Close();
            }
        }

        private static void SetEditorsEnabled(Control parent, bool enabled)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Label || control is Infragistics.Win.Misc.UltraLabel)
                    continue;
                if (control.HasChildren && !(control is UserControl))
                    SetEditorsEnabled(control, enabled);
                else
                    control.Enabled = enabled;
            }
        }
    }
}
