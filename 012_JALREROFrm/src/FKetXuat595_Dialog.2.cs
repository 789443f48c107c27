using JALRERO.Core595.Constant;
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
        private void btnSendToJalrero_Click(object sender, EventArgs e)
        {
            if (ThongTin.Instance.XemGiaoDienCuHN)
            {
                new FThongBaoChuyenDoiHeThongHN().ShowDialog();
                return;
            }
            try
            {
                if (Gjwx4Rr1Lr.dangkydichvu == null)
                {
                    ZMessageNotify.OkError(BoHoSo, TraCuuDMuc);
                    return;
                }
                RefreshGrid();

                List<HoSoModel> lstHoSoModels = new List<HoSoModel>();
                lstHoSoModels.Add(Q7axQdTDwR);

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
                        Gjwx4Rr1Lr.dangkydichvu.MaTinhQuan))
                {
                    ZMessageNotify.OkStop(string.IsNullOrEmpty(thongbao) ? @"Chứng thư số đã chọn không đúng OID. Vui lòng kiểm tra lại thiết bị" : thongbao, "Thông báo bảo hiểm xã hội");
                    return;
                }
                if (certUtil.MaCQuanJALRERO != null && certUtil.MaCQuanJALRERO.PadLeft(5, '0') != this.Gjwx4Rr1Lr.dangkydichvu.MaTinhQuan.PadLeft(5, '0') && !tthcCheck.Contains(certUtil.MaCQuanJALRERO))
                {
                    ZMessageNotify.OkError(@"Chứng thư số không đúng thủ tục hành chính đang xuất", "Thông báo bảo hiểm xã hội");
                    return;
                }

                FLoading1 waitingForm = new FLoading1();
                var t = new Thread(() =>
                {
                    PhanPostJALRERO.SendTokhaiquetTheDrarolor(lstHoSoModels);
                    Invoke(new Action(waitingForm.Close));
                });
                t.Start();
                waitingForm.ShowDialog(this);
                t.Join();
                RefreshGrid();

                IEnumerable rows = V7uxBJajBl.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                if (rows == null)
                    return;
                foreach (UltraGridRow item in rows)
                {
                    if (!(item.ListObject is HoSoModel)) continue;
                    tvVxyZYQwT.ResetView();
                    VmTxkiaOGN(item);
                    njSxahxdgb(item);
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
                    VOBxKhvvn0(3);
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

        private string CapNhatDuLieuTruocXuat()
        {
            string tb = "";
            List<tkDotKeKhai> lstdotkekhai = new List<tkDotKeKhai>();
            List<ThuTuc> lstTTHCdos = new List<ThuTuc>();
            if (!ThongTin.Instance.IsDvQuanTrong)
            {
                Gjwx4Rr1Lr = new KetXuatWinform(ThongTin.Instance.MaDoanhNghiep, ThongTin.Instance.MaSoDVi);
            }
            else
                Gjwx4Rr1Lr = new KetXuatWinformHN(ThongTin.Instance.MaDoanhNghiep, ThongTin.Instance.MaSoDVi, ThongTin.Instance.IsDvQuanTrong);

            ThuTuc ttHCdoXuat = Gjwx4Rr1Lr.LayDanhSachThuTuc(ThongTin.Instance.IsDvQuanTrong).FirstOrDefault(p => p.Ma == ((int)ETTHCBIENDONGTU.GTDTTS_TK).ToString());
            Q7axQdTDwR = Gjwx4Rr1Lr.GetNextHoSo(tQCxJ7KWLJ, ttHCdoXuat);
            if (Q7axQdTDwR == null)
            {
                VOBxKhvvn0(0);
                return BoHoSo;
            }
            Q7axQdTDwR.SendFromHSGoc = true;
            try
            {
                if (Q7axQdTDwR.ListToKhaiModels != null)
                {
                    RjPxobu0dM.DataSource = Q7axQdTDwR.ListToKhaiModels;
                    V7uxBJajBl.DataSource = RjPxobu0dM;
                    RefreshGrid();

                    if (Gjwx4Rr1Lr.dangkydichvu != null && !ThongTin.Instance.IsDvQuanTrong)
                    {
                        dmCQBHXH dmCQBHXH = IoC.Resolve<IdmCQBHXHService>().GetByMa(Gjwx4Rr1Lr.dangkydichvu.MaTinhQuan);
                        if (dmCQBHXH != null) Gjwx4Rr1Lr.dangkydichvu.TenCoQuanJalrero = dmCQBHXH.Ten;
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
            GjyxcAjUI8(false);
            FLoading1 waitingForm = new FLoading1();
            var t = new Thread(() =>
            {
                Invoke(new Action(() =>
                {
                    CapNhatDuLieuTruocXuat();
                    waitingForm.Close();
                }));
            });
            t.Start();
            waitingForm.ShowDialog(this);
            t.Join();
        }

        private void RefreshGrid()
        {
            V7uxBJajBl.BeginUpdate();
            V7uxBJajBl.UpdateData();
            V7uxBJajBl.EndUpdate();
            V7uxBJajBl.Refresh();
        }

        private void SetButtonsEnabled(bool enabled)
        {
            IF8xW1xD5S.Enabled = enabled;
            LiZxC14oLF.Enabled = enabled;
            rg8xprKcgM.Enabled = enabled;
        }

        private void FKetXuat595_Dialog_Load(object sender, EventArgs e)
        {
            KetXuat595_Load();
            HoSoPropertyBinding();
        }

        private void HoSoPropertyBinding()
        {
            ToolTip tips = new ToolTip();
            tips.SetToolTip(IF8xW1xD5S, "Tra cứu thông tin phản hồi của CQBHXH. Và tạo lại hồ sơ nếu sử dụng hồ sơ cũ");
            tips.SetToolTip(EmWx1YT7yU, "Xuất và chuyển hồ sơ đến CQ JALRERO");
            tips.SetToolTip(LiZxC14oLF, "Mở thư mục hồ sơ xuất ra");
            tips.SetToolTip(rg8xprKcgM, "Xuất dữ liệu ra file excel");
        }
    }
}
