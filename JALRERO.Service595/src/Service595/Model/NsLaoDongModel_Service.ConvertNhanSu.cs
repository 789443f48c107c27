/*
 * Reads household appendix data for registered workers and migrates personnel records between
 * stores. GetListPhuLuc and GetPhuLucLaoDong build appendix models from the TK1TS services.
 * ConvertNhanSu959To595 copies the nsNhanSu records of one department into nsLaoDong, along with
 * nsQuaTrinhDong595 payment history. ConvertNhanSuSyn copies every nsLaoDong of an organisation
 * into the sync store. Both migrations report progress through the Reading event and an index
 * callback, commit every 100 records, and return true only after their final commit.
 */
using System.Collections.Generic;
using LORSANIA.Data;
using JALRERO.Interfaces595;
using JALRERO.Core.Interfaces;
using JALRERO.Utils;
using JALRERO.Core.Domain;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using System;
using static System.ConvertProcess;
using System.Linq;
using System.Linq.Expressions;
using FX.Core;
using JALRERO.Core595.Model;
using JALRERO.Core595.DanhMuc;
using static System.LogFile;
using static System.StringUtil;
namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service
    {
        /// <summary>
        /// Flattens the appendices into one model per household member, tagged with the worker's
        /// STT key. Workers with no appendix, or whose appendix has a null Hoten_Chuho, add
        /// nothing. A null map gives an empty list.
        /// </summary>
        public List<PhuLuc_TK1TS_Model> GetListPhuLuc(Dictionary<int, Guid> dicMapID_STT)
        {
            if (dicMapID_STT == null)
            {
                return new List<PhuLuc_TK1TS_Model>();
            }
            List<PhuLuc_TK1TS_Model> list = new List<PhuLuc_TK1TS_Model>();
            PropertyDefault<PhuLuc_TK1TS_Model> prop = new PropertyDefault<PhuLuc_TK1TS_Model>();
            foreach (KeyValuePair<int, Guid> item in dicMapID_STT)
            {
                TK1TS_LaoDong_595 laodong = TK1TSLaoDongService.Getbykey(item.Value);
                TK1TS_PhuLuc_595 ph = tk1ts_phulucService.GetByIDLaoDong(item.Value);
                if (ph != null)
                {
                    if (ph.Hoten_Chuho != null)
                    {
                        foreach (TK1TS_ThanhVien_595 item1 in tk1ts_thanhvienService.GetByIDLaoDong(item.Value))
                        {
                            PhuLuc_TK1TS_Model model1 = new PhuLuc_TK1TS_Model();
                            // Appendix fields are copied first and member fields second, so where
                            // both define a property, the member's value is the one kept.
                            ph.ConvertOneParent(model1);
                            model1.STT = item.Key;
                            item1.ConvertOneParent(model1, prop.NameProperty(m => m.STT));
                            model1.IS_NTG = item1.NguoiThamGia.GetValueOrDefault();
                            // The household code comes from the worker record fetched by the same
                            // key.
                            model1.Maho_Giadinh = laodong.Maho_Giadinh;
                            list.Add(model1);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns null when the worker has no appendix or when a lookup throws, which is logged.
        /// Members are loaded by the appendix ID, not by the worker ID.
        /// </summary>
        public TK1TS_PhuLuc_595_Model GetPhuLucLaoDong(Guid ID)
        {
            List<TK1TS_ThanhVien_595> lsts = null;
            TK1TS_PhuLuc_595_Model model = null;
            try
            {
                TK1TS_PhuLuc_595 phuluc = tk1ts_phulucService.GetByIDLaoDong(ID);
                if (phuluc != null)
                {
                    model = phuluc.ConvertOneParent<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>();

                    lsts = tk1ts_thanhvienService.GetByIDPhuLuc(phuluc.ID);
                    if (lsts != null && lsts.Count > 0)
                    {
                        model.ListThanhVien_595.AddRange(lsts.ConvertParent<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>());
                    }
                }
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
            }
            return model;
        }

        /// <summary>
        /// A failure on one person is logged and skipped, so the rest still migrate. The method
        /// returns false when the department has no personnel or when the outer block fails, which
        /// rolls back only the open transaction.
        /// </summary>
        public bool ConvertNhanSu959To595(string toChucId, string phongBanId, Action<int> indexAction)
        {
            InsNhanSuService srvNhanSu = IoC.Resolve<InsNhanSuService>();
            InsQuaTrinhDongService srvQTD = IoC.Resolve<InsQuaTrinhDongService>();
            InsLaoDongService srvLaoDong = IoC.Resolve<InsLaoDongService>();
            IdmHuyenService srvHuyen = IoC.Resolve<IdmHuyenService>();
            IdmXaService srvXa = IoC.Resolve<IdmXaService>();
            int count = 0;
            int maxCount = 0;
            int indexCurrent = 0;
            // Page 0 with size int.MaxValue loads the whole department in one call.
            List<nsNhanSu> nss = srvNhanSu.LayTheoPhongBan(toChucId, phongBanId, "", 0, int.MaxValue, out count);
            if (nss.Count > 0)
            {
                maxCount = nss.Count;
                var tran = srvLaoDong.BeginTran();
                try
                {
                    int indexRow = 1;
                    foreach (nsNhanSu item in nss)
                    {
                        try
                        {
                            if (this.Reading != null)
                            {
                                // The progress message and RowIndex are 1-based, matching the
                                // value passed to indexAction.
                                this.Reading(this, new ReadExcelEventArgs() { Message = $"Thu nhận: {indexRow}/{nss.Count} thông tin", MaxRow = nss.Count, RowIndex = indexRow });
                            }
                            if (indexAction != null)
                            {
                                indexAction(indexRow);
                            }
                            indexRow++;
                            // Payment history is fetched per person, by person ID and
                            // organisation.
                            var qtd = srvQTD.LayQuaTrinhDong(item.ID, toChucId);
                            // Gender is parsed leniently and becomes null when it is not numeric.
                            // Six-character yyyyMM months become MM/yyyy through a first-of-month
                            // DateTime; other lengths give null. The contribution rate is 0 when
                            // empty or unparsable, and DaCoSo is 1 only when an insurance number
                            // exists. District codes come from old codes through LayTheoMaCu, with
                            // "" when none is found.
                            nsLaoDong model = new nsLaoDong()
                            {
                                ID = Guid.NewGuid(),
                                ToChucID = item.to_chuc_id,
                                HoTen = item.ho_ten,
                                NgaySinh = item.ngay_sinh ,
                                GioiTinh = int.TryParse(item.gioi_tinh, out var gioiTinh) ? gioiTinh : (int?)null,
                                QuocTich = item.quoc_tich,
                                DanToc = item.dan_toc,
                                Matinh_KS = item.ho_khau_ma_tinh_thanh,
                                Mahuyen_KS = srvHuyen.LayTheoMaCu(item.ho_khau_ma_tinh_thanh, item.ho_khau_ma_quan_huyen)?.ma ?? "",
                                Diachi_NN = item.dia_chi_chi_tiet,
                                Matinh_NN = item.dia_chi_ma_tinh_thanh,
                                Mahuyen_NN = srvHuyen.LayTheoMaCu(item.dia_chi_ma_tinh_thanh, item.dia_chi_ma_quan_huyen)?.ma ?? "",
                                Ten_ChaMe_Giamho = item.cha_me_nguoi_giam_ho,
                                MasoJALRERO = item.so_so_jalrero,
                                Dienthoai_LH = item.dien_thoai,
                                CMND = item.cmnd_so,
                                Mucdong = (int?)item.muc_dong_drarolor,
                                MaTinhBenhVien = item.kcb_ma_tinh_thanh,
                                MaBenhVien = item.kcb_ma_benh_vien,
                                Noidung_Thaydoi = "",
                                HosoKemtheo = "",
                                ChucVu = item.chuc_vu,
                                TuThang = StringUtil.IsNotNull(item.tu_thang) && item.tu_thang.Length == 6 ? new DateTime(int.Parse(item.tu_thang.Substring(0, 4)), int.Parse(item.tu_thang.Substring(4, 2)), 1).ToString("MM/yyyy") : null,
                                DenThang = StringUtil.IsNotNull(item.den_thang) && item.den_thang.Length == 6 ? new DateTime(int.Parse(item.den_thang.Substring(0, 4)), int.Parse(item.den_thang.Substring(4, 2)), 1).ToString("MM/yyyy") : null,
                                Ghichu = "",
                                PA = item.phuong_an,
                                TyleDong = (item.ty_le_DRAROLOR.IsNotNull() ? float.TryParse(item.ty_le_DRAROLOR, out var vty) ? vty : 0 : 0),
                                TinhLai = 0,
                                DaCoSo = StringUtil.IsNull(item.so_so_jalrero) ? 0 : 1,
                                MucHuong = item.muc_dong_drarolor.HasValue ? (float?)item.muc_dong_drarolor : null,
                                MaPhongBan = item.ma_phong_ban,
                                MavungSS = item.ma_vung,
                                MavungLTT = "",
                                NgayBienLai = new DateTime?(),
                                SoBienLai = "",
                                Tungay = new DateTime?()
                            };
                            // Commune codes are resolved after the initializer because they need
                            // the province and district codes already set on the model.
                            model.Maxa_KS = srvXa.LayTheoMaCu(model.Matinh_KS, model.Mahuyen_KS, item.ho_khau_ma_phuong_xa)?.ma ?? "";
                            model.Maxa_NN = srvXa.LayTheoMaCu(model.Matinh_NN, model.Mahuyen_NN, item.dia_chi_ma_phuong_xa)?.ma ?? "";
                            #region thông tin quá trình đóng
                            if (qtd != null)
                            {
                                // Salary takes the coefficient when it is positive and otherwise
                                // the amount.
                                model.TienLuong = qtd.he_so_luong.HasValue && qtd.he_so_luong.Value > 0 ? (double?)qtd.he_so_luong : (double?)qtd.muc_luong;
                                model.PhuCapCV = (double?)qtd.phu_cap_chuc_vu;
                                model.PhuCapTNVK = (int?)qtd.phu_cap_vuot_khung;
                                model.PhuCapTNNghe = (int?)qtd.phu_cap_thu_nhap_nghe;
                                model.PhuCapLuong = (int?)qtd.phu_cap_luong;
                                // Uses phu_cap_khac and falls back to cac_khoan_bo_sung when it is
                                // null.
                                model.PhuCapBosung = (double?)((int?)qtd.phu_cap_khac ?? (int?)qtd.cac_khoan_bo_sung);
                                #region lưu quá trình đóng
                                // A history record is written for every person with payment
                                // history, before it is known whether that person already exists.
                                // NgayBatDau is the time of migration.
                                nsQuaTrinhDong595 qtd595 = new nsQuaTrinhDong595();
                                qtd595.ID = Guid.NewGuid();
                                qtd595.NgayBatDau = DateTime.Now;
                                qtd595.NhanSuID = model.ID;
                                qtd595.TienLuong = model.TienLuong;
                                qtd595.PhuCapCV = model.PhuCapCV;
                                qtd595.PhuCapTNVK = model.PhuCapTNVK;
                                qtd595.PhuCapTNNghe = model.PhuCapTNNghe;
                                qtd595.PhuCapLuong = model.PhuCapLuong;
                                qtd595.PhuCapBosung = model.PhuCapBosung;
                                qtd595.PA = model.PA;
                                qtd595.TuThang = model.TuThang;
                                qtd595.DenThang = model.DenThang;
                                dsInsQuaTrinhDong595Service.CreateNew(qtd595);
                                #endregion    
                            }
                            #endregion
                            nsLaoDong lstLaoDong = null;
                            // Existing people are found by their trimmed insurance number; without
                            // one, they are matched by name, birth date and gender within the
                            // organisation.
                            if (StringUtil.IsNotNull(model.MasoJALRERO))
                            {
                                lstLaoDong = srvLaoDong.GetItem_ByMaSoJALRERO(model.MasoJALRERO, toChucId);
                                model.MasoJALRERO = model.MasoJALRERO.Trim();
                            }
                            else
                            {
                                lstLaoDong = lstLaoDong ?? srvLaoDong.SearchByHoTenVaNgaySinh(model.HoTen, model.NgaySinh, model.GioiTinh.Value, toChucId);
                            }
                            // A person not found is inserted with an empty department code. For a
                            // person who is found, nothing is inserted, and the history rows keyed
                            // by this model's ID are removed.
                            if (lstLaoDong == null)
                            {
                                model.MaPhongBan = string.Empty;
                                srvLaoDong.CreateNew(model);
                            }
                            else
                            {
                                dsInsQuaTrinhDong595Service.Delete_ByNhanSuID(model.ID);
                            }
                            //Luu ky khi du 100
                            indexCurrent++;
                            // Commits every 100 people and reopens a transaction, with the same
                            // guard that skips a reopen after the last record.
                            if (indexCurrent % 100 == 0 && indexCurrent < maxCount)
                            {
                                srvLaoDong.CommitTran(tran);
                                tran = srvLaoDong.BeginTran();
                            }
                        }
                        catch (System.Exception exItem)
                        {
                            exItem.LogExceptionToFile();
                        }
                    }
                    // The final commit covers the last partial chunk, and then the completion
                    // message is raised.
                    srvLaoDong.CommitTran(tran);
                    if (this.Reading != null)
                    {
                        this.Reading(this, new ReadExcelEventArgs() { Message = $"Hoàn thành: {nss.Count} thông tin", MaxRow = nss.Count, RowIndex = indexRow });
                    }
                    return true;
                }
                catch (System.Exception ex)
                {
                    ex.LogExceptionToFile();
                    srvLaoDong.RolbackTran(tran);
                }
            }
            return false;
        }

        /// <summary>
        /// Copies every nsLaoDong of the organisation into the sync store through TaoMoi. There is
        /// no per-record catch, so the first failure rolls back the open chunk and returns false,
        /// while earlier chunks stay committed. An organisation with no records returns false.
        /// </summary>
        public bool ConvertNhanSuSyn(string toChucId, Action<int> indexAction)
        {
            int count = 0;
            int maxCount = 0;
            int indexCurrent = 0;
            List<nsLaoDong> constNsLaoDong = dsInsLaoDongService.GetListAll(toChucId, 0, int.MaxValue, out count);
            if (constNsLaoDong.Count > 0)
            {
                maxCount = constNsLaoDong.Count;
                var tran = InsLaoDongSynService.BeginTran();
                try
                {
                    int indexRow = 1;
                    foreach (nsLaoDong rowItem in constNsLaoDong)
                    {
                        if (this.Reading != null)
                        {
                            this.Reading(this, new ReadExcelEventArgs() { Message = $"Thu nhận: {indexRow}/{constNsLaoDong.Count} thông tin", MaxRow = constNsLaoDong.Count, RowIndex = indexRow });
                        }
                        if (indexAction != null)
                        {
                            indexAction(indexRow);
                        }
                        indexRow++;
                        // Each record is converted to nsLaoDongSyn by ConvertOneParent before it
                        // is written.
                        InsLaoDongSynService.TaoMoi(rowItem.ConvertOneParent<nsLaoDong, nsLaoDongSyn>());
                        //Luu ky khi du 100
                        indexCurrent++;
                        // Commits every 100 records, exactly as in the personnel migration above.
                        if (indexCurrent % 100 == 0 && indexCurrent < maxCount)
                        {
                            InsLaoDongSynService.CommitTran(tran);
                            tran = InsLaoDongSynService.BeginTran();
                        }
                    }
                    InsLaoDongSynService.CommitTran(tran);
                    if (this.Reading != null)
                    {
                        this.Reading(this, new ReadExcelEventArgs() { Message = $"Hoàn thành: {constNsLaoDong.Count} thông tin", MaxRow = constNsLaoDong.Count, RowIndex = indexRow });
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    ex.LogExceptionToFile();
                    InsLaoDongSynService.RolbackTran(tran);
                }
            }
            return false;
        }
    }
}
