/*
 * Switches the controls of the form between editable and read-only. EnabledText applies one flag
 * to a fixed set of eighteen controls. EnabledText2 applies the opposite flag to an overlapping
 * group, but keeps three controls disabled whenever DangKyDichVuHelper returns a record for
 * UserToidaHelper.MaDonVi. Two selection handlers chain the lists: a value in nMYyYx1I6A refills
 * sryyn5D6V2, and a value in sryyn5D6V2 refills Vnwy9oZ4jE.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
using JALRERO.Core.Domain;
using JALRERO.Frm.ModuleHeThong;
using Infragistics.Win.UltraWinMaskedEdit;
using JALRERO.Frm.Utils;
using JALRERO.Services.CacheLayer;
using FX.Core;
using JALRERO.Services.ThongTinChung;
namespace JALRERO.Frm.Frm
{
    public partial class ThongTinChungHCM : UcBaseThongTin
    {
        #region region private
        /// <summary>
        /// Vô hiệu hóa các control ở tab thông tin chung
        /// </summary>
        /// <param name="enabled"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EnabledText(bool enabled)
        {
            // Several of these controls are set again by EnabledText2, which
            // ThongTinDonVi.setEnbale calls right after this method. Calling EnabledText(x) and
            // then EnabledText2(x) therefore leaves those controls at !x.
            Utils.UIHelper.Enabled(KfUyyVCCHR, enabled);
            Utils.UIHelper.Enabled(KK6y4Daa1S, enabled);
            Utils.UIHelper.Enabled(Nv3J7qZ4F6, enabled);
            Utils.UIHelper.Enabled(zGGyBcBAb2, enabled);
            Utils.UIHelper.Enabled(uFWysZqrJH, enabled);
            Utils.UIHelper.Enabled(Kjbyph2QLO, enabled);
            Utils.UIHelper.Enabled(X8qyH1goaE, enabled);
            Utils.UIHelper.Enabled(lE9yxNaVS1, enabled);
            Utils.UIHelper.Enabled(Uh0y58DlsU, enabled);
            Utils.UIHelper.Enabled(VA9yu3p4fK, enabled);
            Utils.UIHelper.Enabled(jbxywGydZh, enabled);
            Utils.UIHelper.Enabled(tynyKPc3Z3, enabled);
            Utils.UIHelper.Enabled(bUbyVdSuny, enabled);
            Utils.UIHelper.Enabled(yTayqMsTmu, enabled);
            Utils.UIHelper.Enabled(uU8yUWZbde, enabled);
            Utils.UIHelper.Enabled(aFJyeuK7PB, enabled);
            Utils.UIHelper.Enabled(CxGym3cR8u, enabled);
            Utils.UIHelper.Enabled(eHnyG60OFw, enabled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EnabledText2(bool enabled)
        {
            #region Thông tin mã số JALRERO
            // The flag is inverted, so EnabledText2(true), as called after a save or cancel in
            // ThongTinDonVi, disables this group.
            Utils.UIHelper.Enabled(VA9yu3p4fK, !enabled);
            Utils.UIHelper.Enabled(zGGyBcBAb2, !enabled);
            Utils.UIHelper.Enabled(Kjbyph2QLO, !enabled);
            Utils.UIHelper.Enabled(uFWysZqrJH, !enabled);
            Utils.UIHelper.Enabled(Nv3J7qZ4F6, !enabled);
            Utils.UIHelper.Enabled(nMYyYx1I6A, !enabled);
            Utils.UIHelper.Enabled(sryyn5D6V2, !enabled);
            Utils.UIHelper.Enabled(Vnwy9oZ4jE, !enabled);
            JALRERO.Utils.dangky_dichvu dangKy = null;
            // IsHaNoi units are looked up with LayDangKyHaNoi; other units use LayDangKy. Both use
            // UserToidaHelper.MaDonVi.
            if (UserToidaHelper.IsHaNoi())
                dangKy = JALRERO.Utils.DangKyDichVuHelper.LayDangKyHaNoi(UserToidaHelper.MaDonVi);
            else
                dangKy = JALRERO.Utils.DangKyDichVuHelper.LayDangKy(UserToidaHelper.MaDonVi);
            // With no record, these three controls follow the inverted flag like the group above;
            // with a record they stay disabled whatever the flag.
            if (dangKy == null)
            {
                Utils.UIHelper.Enabled(eHnyG60OFw, !enabled);
                Utils.UIHelper.Enabled(aFJyeuK7PB, !enabled);
                Utils.UIHelper.Enabled(X8qyH1goaE, !enabled);
            }
            else
            {
                Utils.UIHelper.Enabled(eHnyG60OFw, false);
                Utils.UIHelper.Enabled(aFJyeuK7PB, false);
                Utils.UIHelper.Enabled(X8qyH1goaE, false);
            }
            #endregion
        }

       

        /// <summary>
        /// Ignores other senders and an empty selection. It looks up the value of nMYyYx1I6A with
        /// TinhThanhCL.GetByIdTinh and rebinds sryyn5D6V2 with the list fetched for that result,
        /// passing K_VALUE_FIELD for both field arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cboTinhKCB_SelectionChanged(object sender, EventArgs e)
        {
            if (sender != nMYyYx1I6A)
            {
                return;
            }
            if (UIHelper.GetValue(nMYyYx1I6A) == null)
            {
                return;
            }

            dmTinhThanh obj = TinhThanhCL.GetByIdTinh(UIHelper.GetValue(nMYyYx1I6A).ToString(), true);
            UICombo.SetDataSource(sryyn5D6V2, QuanHuyenCL.LayDmQuanHuyen(obj.ToString()), UIHelper.K_VALUE_FIELD, UIHelper.K_VALUE_FIELD);
        }

        /// <summary>
        /// Also reads nMYyYx1I6A, because the province is looked up again and both results are
        /// needed to fetch the list bound to Vnwy9oZ4jE.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cboQuanHuyenKCB_SelectionChanged(object sender, EventArgs e)
        {
            if (sender != sryyn5D6V2)
            {
                return;
            }
            //Tìm quận huyện theo tỉnh
            if (UIHelper.GetValue(sryyn5D6V2) == null)
            {
                return;
            }
            dmTinhThanh tinh = (dmTinhThanh)TinhThanhCL.GetByIdTinh(UIHelper.GetValue(nMYyYx1I6A).ToString(), true);
            dmQuanHuyen obj = (dmQuanHuyen)QuanHuyenCL.GetByIdTinh(tinh.ToString(), UIHelper.GetValue(sryyn5D6V2).ToString(), true);
            UICombo.SetDataSource(Vnwy9oZ4jE, PhuongXaCL.LayDmPhuongXa(tinh.ToString(), obj.ToString()), UIHelper.K_VALUE_FIELD, UIHelper.K_VALUE_FIELD);
        }


        #endregion
        /// <summary>
        /// Disposes the components container before the base disposal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
