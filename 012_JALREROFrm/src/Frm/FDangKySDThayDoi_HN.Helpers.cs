using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;
using JALRERO.Frm.Models;
using System.IO;
using JALRERO.Utils;
using Infragistics.Win;
using System.Drawing;
using static JALRERO.Frm.Utils.ThreadProcess;
using JALRERO.Frm.Utils;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.Frm
{
    public sealed partial class FDangKySDThayDoi_HN : Form
    {
        private sealed class DangKyDichVuLoader
        {
            public dangky_dichvu dangkyDichvu;
            public FDangKySDThayDoi_HN form;
            public FLoading1 waitingForm;
            public Action closeWaitingFormAction;

            internal void Load()
            {
                try
                {
                    ThongTin thongTin = CurrentContext.ThongTinChung;
                    this.dangkyDichvu = thongTin.DiaBanHN
                        ? ConnectGateway.GetDangKyDichVuInfoHN(thongTin.IdDonVi, thongTin.TaiKhoan, thongTin.MatKhauMaHoa)
                        : ConnectGateway.GetDangKyDichVuInfo(thongTin.IdDonVi, thongTin.TaiKhoan, thongTin.MatKhauMaHoa);
                    this.form._model = this.dangkyDichvu;
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                }
                finally
                {
                    JALRERO.Frm.Utils.ThreadProcess.MyInvoke(this.waitingForm, this.closeWaitingFormAction ?? (this.closeWaitingFormAction = new Action(this.CloseWaitingForm)));
                }
            }

            internal void CloseWaitingForm()
            {
                this.waitingForm.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool oUNuZ84QA5LwxvZKri2S(object a) {
            return File.Exists((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object rwC7fr4QnsnKm3BIGUPd(object a) {
            return Path.GetExtension((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool VdukxY4QLb4oxr7CruNy(object a, object b) {
            return (string)a != (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object kLcgsl4QW9qqNNgrJ8us(object a, object b) {
            return IVan.GetDangKyDichVuContentHN((dangky_dichvu)a, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object zdIcoh4QTFr6KHZZwW0O(object a) {
            return CompressMultiFile.Compress((FileInfo)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SfH0464QpCcow1EbDtl1(object a) {
            return File.ReadAllBytes((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Fo23l64Qh8TcjdPkATE8() {
            return ServicesClient.GetServicesClient();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object b0UEdw4Qs5NON78owVBw(object a) {
            return ((ThongTin)a).TaiKhoan;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Twu1XW4QOvemlCFcYCj6(object a) {
            return ((ThongTin)a).MatKhauMaHoa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int Q2BqSy4QMUVyL0faNI4f(object a, object b) {
            return ((string)a).IndexOf((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult WIMqWA4Q1vTAVQDqascx(object a) {
            return ((Form)a).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void fXQ33o4Q8MKtfoHNhBfr(object a) {
            ((System.ComponentModel.Component)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void dMwYD54Q5sPeGas8l81J(object a) {
            ((IDisposable)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void yNl1Gs4Qj4IdrW3jeG4G(object a, bool b) {
            ((FDangKySDThayDoi_HN)a).Dispose(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SK3jgC4Q2PZX8QjHlhV6(object a) {
            ((Control)a).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VXP2HZ4Qbw62WrJyibhr(object a) {
            ((System.ComponentModel.ISupportInitialize)a).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void nSWbM74QDF5rdXmTLa8M(object a) {
            ((Control)a).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color Qpoe5E4QROGgpOfDxipm() {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void zPLLTm4Q9XNCodBd0YSR(object a, Color b) {
            ((Control)a).BackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Tf7YXk4QVnCV2FTxHCYd(object a) {
            return ((Control)a).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bjb2U24Qif28AbdbIF9I(object a, object b) {
            ((Control.ControlCollection)a).Add((Control)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void sYllFx4Qr3FmFHwkpyxF(object a, DockStyle b) {
            ((Control)a).Dock = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void M9fmic4QEwc4iuLeLao1(object a, Point b) {
            ((Control)a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Wig8PD4Q6iShvhrSbVmL(object a, object b) {
            ((Control)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void vCRFNe4QHEEklriR3tZs(object a, System.Drawing.Size b) {
            ((Control)a).Size = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RxYnG64Qob4f7tgZBTly(object a, int b) {
            ((Control)a).TabIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color adN1lD4QI0yjsShVBuZK() {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void fm4fJF4QzsRbf3YdHpGb(object a, Color b) {
            ((Infragistics.Win.AppearanceBase)a).ForeColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Sfidbv4YXBW6k2NR5IfW(object a, object b) {
            ((Infragistics.Win.Misc.ControlBase)a).Appearance = (Infragistics.Win.AppearanceBase)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void R51NDv4Y4KhJAablTilp(object a, bool b) {
            ((Control)a).AutoSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void klgx5N4YKsGr3EZrawRk(object a, object b) {
            ((Control)a).Font = (Font)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color EJlQIv4Ye6NTKUpVEMID() {
            return SystemColors.ActiveCaptionText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ydHBfQ4YmRvYb0sb1INW(object a, Color b) {
            ((Control)a).ForeColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color kXTyV94Yl4AN6KqqGSfg(int a, int b, int c) {
            return System.Drawing.Color.FromArgb(a, b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Jeb5874YQjBhLEoUD6kx(object a, System.Drawing.Color b) {
            ((Infragistics.Win.AppearanceBase)a).BackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TVI1Qh4YYaZcXTUiiyRU(object a, System.Drawing.Color b) {
            ((Infragistics.Win.AppearanceBase)a).BackColor2 = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void eqbwRr4YvoqG0Uf0G7vG(object a, System.Drawing.Color b) {
            ((Infragistics.Win.AppearanceBase)a).BackColorDisabled = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void jfak8y4YxoZ5kufgus12(object a, System.Drawing.Color b) {
            ((Infragistics.Win.AppearanceBase)a).BackColorDisabled2 = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void yQCah34YUmyRkx8mXf7q(object a, Color b) {
            ((Infragistics.Win.AppearanceBase)a).ForeColorDisabled = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void yLc91Z4Ya5IwxYr3Mrag(object a, System.Drawing.Color b) {
            ((Infragistics.Win.Misc.ControlBase)a).BackColorInternal = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ttnqeM4YZooQDhom9P0L(object a, bool b) {
            ((Infragistics.Win.UltraControlBase)a).UseAppStyling = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void clZtPy4Y0MXwYFWIRyLU(object a, bool b) {
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)a).ReadOnly = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void X9CpH94Y3P8iHkUpWNlK(object a, object b) {
            ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)a).FormatProvider = (IFormatProvider)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FxAPi94YgR9I3YmbNLY2(object a, object b) {
            ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)a).MaskInput = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void aEd9Cl4YqmJku3Lcnq0G(object a, bool b) {
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)a).ReadOnly = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object g1ZjfL4YNGMx5la2U5Lh() {
            return global::JALRERO.Frm.Properties.Resources.close_vector_dangkysudung;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void dR2yqf4YCvOr5w3HUWmp(object a, object b) {
            ((Infragistics.Win.AppearanceBase)a).Image = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ItHgNW4YdBCMyRwIdEMV(object a, object b) {
            ((Control)a).Click += (System.EventHandler)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LibSb74YJBIdy8T02983(object a, SizeF b) {
            ((ContainerControl)a).AutoScaleDimensions = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void sZQ1Yf4Yce6qRGtBGQ0Y(object a, AutoScaleMode b) {
            ((ContainerControl)a).AutoScaleMode = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QqLooh4YtvNyNebelEZt(object a, System.Drawing.Size b) {
            ((Form)a).ClientSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object u3es6I4Y7fsGDfwSImgk(object a) {
            return ((System.Windows.Forms.Control)a).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MSSvY54YSGHiN0CmUsdk(object a, object b) {
            return ((System.Resources.ResourceManager)a).GetObject((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void u6TRpw4YP8W3RiEQ2TXi(object a, object b) {
            ((Form)a).Icon = (System.Drawing.Icon)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SL01Hc4Ykm4xKA2E3jkr(object a, object b) {
            ((Control)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KiZGU94YBbPG31PmPaem(object a, bool b) {
            ((Control)a).ResumeLayout(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RLW1PH4YyYXldFfWOYew(object a) {
            ((Control)a).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void oWoP6a4YGaryjTrvUiKj(object a) {
            ((System.ComponentModel.ISupportInitialize)a).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void d3Up4u4Yf4dTNFgiyKWO(object a, bool b) {
            ((Control)a).ResumeLayout(b);
        }
    }
}
