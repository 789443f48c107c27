using static JALRERO.Core595.Constant;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using JALRERO.Utils;
using FX.Core;
using LORSANIA.Data;
using Infragistics.Win.UltraWinGrid;
using NHibernate.Criterion;
using Ionic.Zip;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace JALRERO.Frm
{
    public partial class FKetXuat595_Dialog : Form
    {
#if QUET_THE_DRAROLOR // another product's send (card scan): PhanPostJALRERO, HoSoModel.MatHoSo/OverFlow/CheckCrossCheck/BaoLoi, VerState exist nowhere
        private void btnSendToJalrero_Click(object sender, EventArgs e)
        {
            if (ThongTin.Instance.XemGiaoDienCuHN)
            {
                new FThongBaoChuyenDoiHeThongHN().ShowDialog();
                return;
            }
            try
            {
                if (KetXuatWinform.dangkydichvu == null)
                {
                    ZMessageNotify.OkError(BoHoSo, TraCuuDMuc);
                    return;
                }
                RefreshGrid();

                List<HoSoModel> lstHoSoModels = new List<HoSoModel>();
                lstHoSoModels.Add(hoso);

                if (lstHoSoModels.Count <= 0)
                {
                    ZMessageNotify.OkError(BoHoSo, VProgram);
                    return;
                }
                if (lstHoSoModels.All(p => p.MatHoSo))
                {
                    ZMessageNotify.OkStop(BoHoSoBiMat, TBao);
                    return;
                }
                if (lstHoSoModels.All(p => p.OverFlow))
                {
                    ZMessageNotify.OkStop(BoHoSoBiTran, TBao);
                    return;
                }

                lstHoSoModels = lstHoSoModels.Where(p => !p.MatHoSo && !p.OverFlow).ToList();
                //Chặn xuất hồ sơ chỉ có trường hợp dừng đóng
                List<string> tthcCheck = (new List<string> { VerState.TinhTrangTkhoan, JALREROConstant.TraCuu_TK_TC_TyLeNSNN }).Select(p => p).ToList();
                CertUtil certUtil = new CertUtil();
                string thongbao = "";
                if (
                    !certUtil.GetCert(ThongTin.Instance.MaSoDVi, ref thongbao,
                        KetXuatWinform.dangkydichvu.MaTinhQuan))
                {
                    ZMessageNotify.OkStop(string.IsNullOrEmpty(thongbao) ? @"Chứng thư số đã chọn không đúng OID. Vui lòng kiểm tra lại thiết bị" : thongbao, "Thông báo bảo hiểm xã hội");
                    return;
                }
                if (certUtil.MaCQuanJALRERO != null && certUtil.MaCQuanJALRERO.PadLeft(5, '0') != this.KetXuatWinform.dangkydichvu.MaTinhQuan.PadLeft(5, '0') && !tthcCheck.Contains(certUtil.MaCQuanJALRERO))
                {
                    ZMessageNotify.OkError(@"Chứng thư số không đúng thủ tục hành chính đang xuất", "Thông báo bảo hiểm xã hội");
                    return;
                }

                FLoading1 waitingForm = new FLoading1();
                var t = new Thread(() =>
                {
                    try
                    {
                        PhanPostJALRERO.SendTokhaiquetTheDrarolor(lstHoSoModels);
                    }
                    catch (Exception ex)
                    {
                        ShowLogWinForm.ShowException_MessageBox(ex, false);
                    }
                    finally
                    {
                        ThreadProcess.MyInvoke(this, () => waitingForm.Close());
                    }
                });
                t.Start();
                waitingForm.ShowDialog(this);
                t.Join();
                RefreshGrid();

                IEnumerable rows = ultragrid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                if (rows == null)
                    return;
                foreach (UltraGridRow item in rows)
                {
                    if (!(item.ListObject is HoSoModel)) continue;
                    tvVxyZYQwT.ResetView();
                    ShowSignStatus(item);
                    ShowSendStatus(item);
                }

                if (lstHoSoModels.Any(p => p.ListToKhaiModels.Any(pp => pp.quetmathe == 0)))
                {
                    List<string> lstMAHS = lstHoSoModels.Select(p => p.MaHoSo).ToList();
                    ZMessageNotify.OkStop(@"Đơn vị chưa thực hiện Quét mã thẻ DRAROLOR Hồ sơ: " + string.Join(", ", lstMAHS), TBao);
                    return;
                }
                else if (lstHoSoModels.Any(p => p.CheckCrossCheck == false && p.BaoLoi.Equals(0)))
                {
                    ZMessageNotify.OkStop(@"Hồ sơ chuyển sang không hợp lệ. Vui lòng liên hệ cơ quan JALRERO.", TBao);
                    return;
                }
                else if (lstHoSoModels.All(p => string.IsNullOrEmpty(p.FilePath)))
                {
                    ZMessageNotify.OkInformation(@"Đơn vị chưa tạo được hồ sơ đi kèm do dữ liệu có vấn đề.", TBao);
                    return;
                }
                else if (lstHoSoModels.Any(p => p.BaoLoi == 3 && string.IsNullOrEmpty(p.Base642)))
                {
                    ZMessageNotify.OkError(@"Bạn chưa ký hồ sơ", TraCuuDMuc);
                    return;
                }
                else if (lstHoSoModels.Any(p => p.BaoLoi == 2))
                {
                    ZMessageNotify.OkHand(@"Hồ sơ của bạn bị lỗi vui lòng xóa và tiep nhận lại hồ sơ khi xác nhận của JALRERO", "Thông báo bảo hiểm xã hội");
                    return;
                }
                else if (lstHoSoModels.Any(p => p.MatHoSo))
                {
                    ZMessageNotify.OkError(@"Vui lòng tạo hồ sơ mới và gửi lại!", TraCuuDMuc);
                }
                else if (lstHoSoModels.Any(p => p.OverFlow))
                {
                    ZMessageNotify.OkInformation(@"Hồ sơ của bạn có từ trên 100 tờ khai, đã chia thành các hồ sơ có dưới 100 tờ khai", "Thông báo bảo hiểm xã hội");
                }
                else if (lstHoSoModels.Any(p => p.ListToKhaiModels.Any(k => k.LenHientai)))
                {
                    ZMessageNotify.OkInformation(@"Trong hồ sơ có HS tăng lao động đã bỏ đóng", TBao);
                }
                else if (lstHoSoModels.All(p => p.CheckCrossCheck))
                // hồ sơ thành công
                {
                    SetActiveToolBar_KetXuat(3);
                    ZMessageNotify.OkInformation(@"Hồ sơ bạn đã chuyển thành công!", TBao);
                    IsDisableGridAfterSendToJALRERO = true;
                }

            }
            catch (Exception er)
            {
                this.Log().Error(er);
                throw;
            }
        }
#endif

        private string CapNhatDuLieuTruocXuat()
        {
            string tb = "";
            List<tkDotKeKhai> lstdotkekhai = new List<tkDotKeKhai>();
            List<ThuTuc> lstTTHCdos = new List<ThuTuc>();
            ThongTin thongTin = CurrentContext.ThongTinChung;
            if (thongTin.DiaBanHN)
                KetXuatWinform = new KetXuatWinformHN(thongTin.TaiKhoan, thongTin.MatKhauMaHoa, thongTin.DiaBanHN);
            else
                KetXuatWinform = new KetXuatWinform(thongTin.TaiKhoan, thongTin.MatKhauMaHoa);

            // the procedure of the batch, and its dossier
            ThuTuc ttHCdoXuat = KetXuatWinform.LayDanhSachThuTuc(thongTin.DiaBanHN).FirstOrDefault(IsThuTucOfDotKeKhai);
            hoso = KetXuatWinform.LoadThuTucTheoDot(tkDotKeKhai_Ket_Xuat, ttHCdoXuat);
            if (hoso == null)
            {
                SetActiveToolBar_KetXuat(0);
                return BoHoSo;
            }
#if HS_GOC // HoSoModel.SendFromHSGoc exists nowhere
            hoso.SendFromHSGoc = true;
#endif
            try
            {
                if (hoso.ListToKhaiModels != null)
                {
                    bsKetXuat.DataSource = hoso.ListToKhaiModels;
                    ultragrid.DataSource = bsKetXuat;
                    RefreshGrid();

                    if (KetXuatWinform.dangkydichvu != null && !thongTin.DiaBanHN)
                    {
                        dmCQBHXH dmCQBHXH = ((IBaseDmServiceSQLite<dmCQBHXH, string>)IoC.Resolve<IdmCQBHXHService>()).GetByMa(KetXuatWinform.dangkydichvu.CoQuanJALREROQuanLy);
                        if (dmCQBHXH != null) KetXuatWinform.dangkydichvu.macoquanql = dmCQBHXH.ma;
                    }

                    return tb;
                }
                tb = BoHoSo;
            }
            catch (Exception ex)
            {
                tb = ex.ToString();
                return tb;
            }
            return tb;
        }

        public void KetXuat595_Load()
        {
            ShowMessageFormError(false);
            FLoading1 waitingForm = new FLoading1();
            var t = new Thread(() =>
            {
                // posted: under Mono an Invoke made during Load (the window still being made) runs on this thread, and the grid
                // was bound here while the form's thread laid it out
                BeginInvoke(new Action(() =>
                {
                    try
                    {
                        CapNhatDuLieuTruocXuat();
                    }
                    catch (Exception ex)
                    {
                        ShowLogWinForm.ShowException_MessageBox(ex, false);
                    }
                    finally
                    {
                        waitingForm.Close();
                    }
                }));
            });
            t.Start();
            waitingForm.ShowDialog(this);
            t.Join();
        }

        private void RefreshGrid()
        {
            ultragrid.BeginUpdate();
            ultragrid.UpdateData();
            ultragrid.EndUpdate();
            ultragrid.Refresh();
        }

        private void SetButtonsEnabled(bool enabled)
        {
            btnRefresh.Enabled = enabled;
            btnClear.Enabled = enabled;
            btnUpdateE2E.Enabled = enabled;
        }

        private void FKetXuat595_Dialog_Load(object sender, EventArgs e)
        {
            KetXuat595_Load();
            HoSoPropertyBinding();
        }

        private void HoSoPropertyBinding()
        {
            ToolTip tips = new ToolTip();
            tips.SetToolTip(btnRefresh, "Tra cứu thông tin phản hồi của CQBHXH. Và tạo lại hồ sơ nếu sử dụng hồ sơ cũ");
            tips.SetToolTip(btnSend, "Xuất và chuyển hồ sơ đến CQ JALRERO");
            tips.SetToolTip(btnClear, "Mở thư mục hồ sơ xuất ra");
            tips.SetToolTip(btnUpdateE2E, "Xuất dữ liệu ra file excel");
        }
    }
}
