using System;

namespace JALRERO.Frm.ModuleNhanSu
{
  public partial class UcThongTin595 : System.Windows.Forms.UserControl
  {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnIgnoredEvent(object obj, System.EventArgs args) { }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void SyncCombo_ValueChanged(object obj, System.EventArgs args) {
      if ((object)cboTinhLienHe != obj) {
        if ((object)cboTinhKhaiSinh != obj)
          return;
        if (cboTinhLienHe.Value != null)
          return;
        cboTinhLienHe.Value = cboTinhKhaiSinh.Value;
      } else {
        if (cboTinhKhaiSinh.Value != null)
          return;
        cboTinhKhaiSinh.Value = cboTinhLienHe.Value;
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing) {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool IsPhoneNumber(string number) {
      int i;
      bool flag;
      if (string.IsNullOrEmpty(number))
        return false;
      number = number.Trim();
      for (i = 0; i < number.Length; i++) {
        if (number[i] < '0' || number[i] > '9')
          return false;
      }
      flag = true;
      for (i = 0; i < number.Length - 1; i++) {
        if (number[i] != number[i + 1])
          flag = false;
      }
      if (flag)
        return false;
      return number.Length >= 8;
    }
  }
}
