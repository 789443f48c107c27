/*
 * Imports a third gateway variant of worker records and provides delete, search and lookup
 * operations over the same worker store. GetHoSoCN_DN follows the same path as the other imports:
 * fetch, decode, map, upsert by insurance code and commit every 100 records. Here, numbers and
 * dates are parsed field by field from positional data. The delete methods run all removals inside
 * one dsInsLaoDongService transaction and report failure by returning false rather than throwing.
 * The read methods convert nsLaoDong entities back into NsLaoDongModel and attach the appendix
 * from GetPhuLucLaoDong when one exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using JALRERO.Core595.Model;

using SQL_DAL.Entity;
using JALRERO.Utils;
using JALRERO.Core;

namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service
    {
        /// <summary>
        /// Records are requested by id_don_vi, and the rows are stored under that organisation. The
        /// hospital province comes from ma_tinh_thanh.
        /// </summary>
        public virtual List<NsLaoDongModel> GetHoSoCN_DN(string user,string passwordMD5, string id_don_vi, string ma_tinh_thanh)
        {
            string sonhanson = "ƟϱҘ";
            string losong = "ʤ";
            List<NsLaoDongModel> lst_LaoDong = new List<NsLaoDongModel>();
            object _trans = dsInsLaoDongService.BeginTran();
            try
            {
                // The payload is Base64-decoded before any record or field is looked at.
                string json_LaoDong = System.StringUtil.Base64Decode(ConnectGateway.GetStringJson_LaoDong_DN(user, passwordMD5, id_don_vi));
                int cout = 0;
                // Text missing either marker is not parsed. The empty transaction is committed and
                // an empty list is returned.
                if (json_LaoDong.Contains(losong) && json_LaoDong.Contains(sonhanson))
                {
                    //split bằng ký tự đặc biệt sonhanson
                    var lst_JSON_Laodong = json_LaoDong.Split(char.Parse(sonhanson));
                    foreach (var jsonItem in lst_JSON_Laodong)
                    {
                        // Segments without the field marker are skipped but still counted in
                        // lst_JSON_Laodong.Count() for batch commits.
                        if (jsonItem.Contains(losong))
                        {
                            //chuyển thành mảng string
                            var DataAlls = jsonItem.Split(char.Parse(losong));
                            //Convert lần lượt từng dòng dữ liệu
                            HosoCnDNG hosoCnDNG = new HosoCnDNG();
                            // A row needs at least 58 positional fields, indexes 0 to 57. A
                            // shorter row throws IndexOutOfRangeException. Decimal fields use
                            // decimal.Parse, so an empty or non-numeric value throws and rolls
                            // back the current batch.
                            hosoCnDNG.ma_don_vi = DataAlls[0];
                            hosoCnDNG.to_chuc_id = DataAlls[1];
                            hosoCnDNG.district_id = DataAlls[2];
                            hosoCnDNG.MAQT = DataAlls[3];
                            hosoCnDNG.LOAIDT = DataAlls[4];
                            hosoCnDNG.SOBHXH = DataAlls[5];
                            hosoCnDNG.HO = DataAlls[6];
                            hosoCnDNG.TEN = DataAlls[7];
                            hosoCnDNG.HSL_DK = decimal.Parse(DataAlls[8], culture.NumberFormat);
                            hosoCnDNG.PC1_DK = decimal.Parse(DataAlls[9], culture.NumberFormat);
                            hosoCnDNG.PC2_DK = decimal.Parse(DataAlls[10], culture.NumberFormat);
                            hosoCnDNG.PC3_DK = decimal.Parse(DataAlls[11], culture.NumberFormat);
                            hosoCnDNG.PC4_DK = decimal.Parse(DataAlls[12], culture.NumberFormat);
                            hosoCnDNG.PC5_DK = decimal.Parse(DataAlls[13], culture.NumberFormat);
                            hosoCnDNG.ML_DK = decimal.Parse(DataAlls[14], culture.NumberFormat);
                            hosoCnDNG.MLYT_DK = decimal.Parse(DataAlls[15], culture.NumberFormat);
                            hosoCnDNG.HSL = decimal.Parse(DataAlls[16], culture.NumberFormat);
                            hosoCnDNG.PC1 = decimal.Parse(DataAlls[17], culture.NumberFormat);
                            hosoCnDNG.PC2 = decimal.Parse(DataAlls[18], culture.NumberFormat);
                            hosoCnDNG.PC3 = decimal.Parse(DataAlls[19], culture.NumberFormat);
                            hosoCnDNG.PC4 = decimal.Parse(DataAlls[20], culture.NumberFormat);
                            hosoCnDNG.PC5 = decimal.Parse(DataAlls[21], culture.NumberFormat);
                            hosoCnDNG.ML = decimal.Parse(DataAlls[22], culture.NumberFormat);
                            hosoCnDNG.MLYT = decimal.Parse(DataAlls[23], culture.NumberFormat);
                            hosoCnDNG.MLTT = decimal.Parse(DataAlls[24], culture.NumberFormat);
                            hosoCnDNG.MDBHYT = decimal.Parse(DataAlls[25], culture.NumberFormat);
                            hosoCnDNG.TUTHANG = DataAlls[26];
                            hosoCnDNG.DENTHANG = DataAlls[27];
                            hosoCnDNG.TYLE_JALRERO = decimal.Parse(DataAlls[28], culture.NumberFormat);
                            hosoCnDNG.TYLE_DRAROLOR = decimal.Parse(DataAlls[29], culture.NumberFormat);
                            hosoCnDNG.TYLE_TUDV = decimal.Parse(DataAlls[30], culture.NumberFormat);
                            hosoCnDNG.PA = DataAlls[31];
                            hosoCnDNG.SOKCB = DataAlls[32];
                            hosoCnDNG.MACV = DataAlls[33];
                            //định dạng lại format ngày sinh
                            hosoCnDNG.NGAYSINH = !string.IsNullOrEmpty(DataAlls[34].Trim()) ? DateTime.ParseExact(DataAlls[34], "dd/MM/yyyy", new System.Globalization.CultureInfo("vi-VN")).ToString("yyyy-MM-dd") : string.Empty;
                            // Gender is stored as the parsed integer without going through
                            // Isfemale. An empty field makes Convert.ToInt32 throw, as it does for
                            // NAMSINH and SOTHANG.
                            hosoCnDNG.GIOITINH = Convert.ToInt32(DataAlls[35]);
                            hosoCnDNG.DANTOC = DataAlls[36];
                            hosoCnDNG.QUOCTICH = DataAlls[37];
                            hosoCnDNG.NOIKHAI = DataAlls[38];
                            hosoCnDNG.DIACHIHK = DataAlls[39];
                            hosoCnDNG.SOCMND = DataAlls[40];
                            hosoCnDNG.NOICAP = DataAlls[41];
                            // The ID-card date, like the birth date, is reparsed from dd/MM/yyyy
                            // to yyyy-MM-dd: "05/09/1990" becomes "1990-09-05". A blank field
                            // becomes an empty string.
                            hosoCnDNG.NGAYCMND = !string.IsNullOrEmpty(DataAlls[42].Trim()) ? DateTime.ParseExact(DataAlls[42], "dd/MM/yyyy", new System.Globalization.CultureInfo("vi-VN")).ToString("yyyy-MM-dd") : string.Empty;
                            hosoCnDNG.DIACHI = DataAlls[43];
                            hosoCnDNG.MADT = DataAlls[44];
                            hosoCnDNG.MA_BV = DataAlls[45];
                            hosoCnDNG.MA_TINH = DataAlls[46];
                            hosoCnDNG.MA_HUYEN = DataAlls[47];
                            hosoCnDNG.MA_XA = DataAlls[48];
                            hosoCnDNG.MA_THON = DataAlls[49];
                            hosoCnDNG.NGAYDUYET = DataAlls[50];
                            hosoCnDNG.LANCAP = DataAlls[51];
                            hosoCnDNG.NGAYPS = DataAlls[52];
                            hosoCnDNG.MAVUNG = DataAlls[53];
                            hosoCnDNG.MAPB = DataAlls[54];
                            hosoCnDNG.NAMSINH = Convert.ToInt32(DataAlls[55]);
                            hosoCnDNG.TUNGAY = DataAlls[56];
                            hosoCnDNG.SOTHANG = Convert.ToInt32(DataAlls[57]);
                            //ghi nên
                            var nhansu = new NsLaoDongModel();
                            string id_quan_huyen_NN, id_phuong_xa_NN;
                            string id_tinh_thanh_KS = "";
                            // DIACHI fills the residence codes (_NN) and NOIKHAI fills the
                            // birth-registration codes (_KS).
                            SearchMa.ConvertDiaChi_byTinhHuyenXa(hosoCnDNG.DIACHI, out id_tinh_thanh_KS, out id_quan_huyen_NN, out id_phuong_xa_NN,"");
                            nhansu.Matinh_NN = id_tinh_thanh_KS;
                            nhansu.Mahuyen_NN = id_quan_huyen_NN;
                            nhansu.Maxa_NN = id_phuong_xa_NN;
                            string id_quan_huyen_Nhapngu, id_phuong_xa_Nhapngu;
                            string id_tinh_thanh_Nhap_ = "";
                            SearchMa.ConvertDiaChi_byTinhHuyenXa(hosoCnDNG.NOIKHAI, out id_tinh_thanh_Nhap_, out id_quan_huyen_Nhapngu, out id_phuong_xa_Nhapngu,"");
                            nhansu.Matinh_KS = id_tinh_thanh_Nhap_;
                            nhansu.Mahuyen_KS = id_quan_huyen_Nhapngu;
                            nhansu.Maxa_KS = id_phuong_xa_Nhapngu;
                            // Family and given name are joined with one space, so an empty TEN
                            // leaves a trailing space.
                            nhansu.HoTen = hosoCnDNG.HO + " " + hosoCnDNG.TEN;
                            nhansu.ToChucID = id_don_vi;
                            nhansu.GioiTinh = hosoCnDNG.GIOITINH;
                            nhansu.DanToc = hosoCnDNG.DANTOC;
                            nhansu.QuocTich = hosoCnDNG.QUOCTICH;
                            nhansu.MasoJALRERO = hosoCnDNG.SOBHXH;
                            nhansu.ChucVu = hosoCnDNG.MACV;
                            nhansu.CMND = hosoCnDNG.SOCMND;
                            //Xử lý ngày tháng năm sinh            
                            nhansu.NgaySinh = !string.IsNullOrEmpty(hosoCnDNG.NGAYSINH) ? hosoCnDNG.NGAYSINH.Replace('/', '-') : "";
                            // The hospital province is always the ma_tinh_thanh argument, whatever
                            // the record holds.
                            if (!string.IsNullOrEmpty(hosoCnDNG.MA_BV))
                            {
                                nhansu.MaTinhBenhVien = ma_tinh_thanh;
                                nhansu.MaBenhVien = hosoCnDNG.MA_BV;
                            }
                            // The wage is chosen from ML and HSL by the exactly-one-positive rule:
                            // ML 4,680,000 with HSL 0 gives 4,680,000. If both or neither are
                            // positive, TienLuong is left unset.
                            var tienLuongML = string.IsNullOrEmpty(hosoCnDNG.ML.ToString()) ? 0 : float.Parse(hosoCnDNG.ML.ToString(), culture.NumberFormat);
                            var tienLuongTheoHeSo = string.IsNullOrEmpty(hosoCnDNG.HSL.ToString()) ? 0 : float.Parse(hosoCnDNG.HSL.ToString(), culture.NumberFormat);
                            if (tienLuongML > 0 && tienLuongTheoHeSo <= 0)
                            {
                                nhansu.TienLuong = tienLuongML;
                            }
                            else if (tienLuongML <= 0 && tienLuongTheoHeSo > 0)
                            {
                                nhansu.TienLuong = tienLuongTheoHeSo;
                            }
                            float flCheckValid;
                            // Each of the three allowances reaches the model only when it parses
                            // and is greater than zero.
                            if (!string.IsNullOrEmpty(hosoCnDNG.PC1.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                            {
                                if (float.TryParse(hosoCnDNG.PC1.ToString(), out flCheckValid))
                                {
                                    if (float.Parse(hosoCnDNG.PC1.ToString(), culture.NumberFormat) > 0)
                                    {
                                        nhansu.PhuCapCV = float.Parse(hosoCnDNG.PC1.ToString(System.Globalization.CultureInfo.InvariantCulture), culture.NumberFormat);
                                    }
                                }

                            }
                            if (!string.IsNullOrEmpty(hosoCnDNG.PC2.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                            {
                                if (float.TryParse(hosoCnDNG.PC2.ToString(), out flCheckValid))
                                {
                                    if (float.Parse(hosoCnDNG.PC2.ToString(), culture.NumberFormat) > 0)
                                    {
                                        nhansu.PhuCapTNVK_ = float.Parse(hosoCnDNG.PC2.ToString(System.Globalization.CultureInfo.InvariantCulture), culture.NumberFormat);
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(hosoCnDNG.PC3.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                            {
                                if (float.TryParse(hosoCnDNG.PC3.ToString(), out flCheckValid))
                                {
                                    if (float.Parse(hosoCnDNG.PC3.ToString(), culture.NumberFormat) > 0)
                                    {
                                        nhansu.PhuCapTNNghe_ = float.Parse(hosoCnDNG.PC3.ToString(System.Globalization.CultureInfo.InvariantCulture), culture.NumberFormat);
                                    }
                                }
                            }
                            // ChuyenDoiDonVi runs before the conversion so its changes reach the
                            // entity.
                            nhansu.ChuyenDoiDonVi();
                            //Convert sang domain
                            nsLaoDong laodong_Domain = new nsLaoDong();
                            nsQuaTrinhDong595 qtdong = new nsQuaTrinhDong595();
                            //convert
                            ConvertProcess.ConvertOneParent<NsLaoDongModel, nsLaoDong>(nhansu, laodong_Domain);
                            laodong_Domain.ToChucID = id_don_vi;
                            //tư đây update cho cả cnđn hoặc tgđb(trên 35 tuổi)
                            var checkExist = string.IsNullOrEmpty(laodong_Domain.MasoJALRERO) ? null : dsInsLaoDongService.GetItem_ByMaSoJALRERO(laodong_Domain.MasoJALRERO, id_don_vi);
                            if (checkExist == null)
                            {
                                //tạo bản ghi và lưu vào đối tượng nhan_su_id
                                laodong_Domain.ID = Guid.NewGuid();
                                dsInsLaoDongService.CreateNew(laodong_Domain);
                            }
                            else
                            {
                                //Update bản ghi và lưu vào đối tượng tương ứng
                                laodong_Domain.ID = checkExist.ID;
                                dsInsLaoDongService.Update(laodong_Domain);
                                //Xóa tất cả quá trình đóng dựa vào NhanSuID
                                dsInsQuaTrinhDong595Service.Delete_ByNhanSuID(checkExist.ID);
                            }
                            //tạo quá trình đóng theo laodongID cũ hoặc mới
                            qtdong.ID = Guid.NewGuid();
                            qtdong.NgayBatDau = DateTime.Now;
                            qtdong.NhanSuID = laodong_Domain.ID;
                            qtdong.TienLuong = laodong_Domain.TienLuong;
                            qtdong.PhuCapCV = laodong_Domain.PhuCapCV;
                            qtdong.PhuCapTNVK = laodong_Domain.PhuCapTNVK;
                            qtdong.PhuCapTNNghe = laodong_Domain.PhuCapTNNghe;
                            qtdong.PhuCapLuong = laodong_Domain.PhuCapLuong;
                            qtdong.PhuCapBosung = laodong_Domain.PhuCapBosung;
                            qtdong.PA = laodong_Domain.PA;
                            qtdong.TuThang = laodong_Domain.TuThang;
                            qtdong.DenThang = laodong_Domain.DenThang;
                            dsInsQuaTrinhDong595Service.CreateNew(qtdong);
                            cout++;
                            //Sau 100 bản ghi sẽ commit
                            if (cout % 100 == 0 && cout < lst_JSON_Laodong.Count())
                            {
                                dsInsLaoDongService.CommitTran(_trans);
                                _trans = dsInsLaoDongService.BeginTran();
                            }
                            lst_LaoDong.Add(nhansu);
                        }
                    }
                }
                //Finally                
                dsInsLaoDongService.CommitTran(_trans);
                // The list is returned only after the last batch has been committed.
                return lst_LaoDong;
            }
            catch (Exception ex)
            {
                // Only the open batch is rolled back. Earlier committed batches remain, and the
                // exception is logged and rethrown.
                dsInsLaoDongService.RolbackTran(_trans);
                ex.LogExceptionToFile();
                throw;
            }
        }
        /// <summary>
        /// Maps a gender value to true for female: "0" gives true and "1" gives false. Null or
        /// empty input, and any unrecognised text, give false.
        /// </summary>
        public bool Isfemale(string gioitinh)
        {
            if (string.IsNullOrEmpty(gioitinh))
                return false;
            switch (gioitinh)
            {
                case "0":
                    return true;
                case "1":
                    return false;
                default:
                    // The lowercase check for "nam" runs before the female checks, so "Nam" gives
                    // false and "Nữ" gives true.
                    if (gioitinh.ToLower().Contains("nam"))
                    {
                        return false;
                    }
                    else if (gioitinh.ToLower().Contains("nữ") || gioitinh.ToLower().Contains("nu"))
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }
        /// <summary>
        /// Removes the organisation's workers, then deletes each payment-process row returned by
        /// GetAll, one by one, in the same transaction. On any exception it rolls back, logs and
        /// returns false.
        /// </summary>
        public virtual bool DeleteAll(string to_chuc_id)
        {
            var _trans = dsInsLaoDongService.BeginTran();
            try
            {
                dsInsLaoDongService.DeleteAll(to_chuc_id);
                //Xóa Quá trình đóng
                foreach (var item in dsInsQuaTrinhDong595Service.GetAll())
                {
                    dsInsQuaTrinhDong595Service.Delete(item);
                }
                dsInsLaoDongService.CommitTran(_trans);
                return true;
            }
            catch (Exception ex)
            {
                dsInsLaoDongService.RolbackTran(_trans);
                ex.LogExceptionToFile();
                return false;
            }
        }

        /// <summary>
        /// For each ID, deletes the worker, its TK1TS appendix and that appendix's members, and the
        /// worker's payment rows. One failure rolls back every ID in the call and returns false.
        /// </summary>
        public virtual bool Delete(List<Guid> dsId)
        {
            var _trans = dsInsLaoDongService.BeginTran();
            try
            {
                foreach (var Id in dsId)
                {
                    //xóa nhân sự cũ theo id
                    dsInsLaoDongService.Delete(dsInsLaoDongService.Getbykey(Id));
                    // The appendix is deleted first, then its member rows, looked up by the
                    // appendix ID.
                    TK1TS_PhuLuc_595 checkExist = tk1ts_phulucService.GetByIDLaoDong(Id);
                    if (checkExist != null)
                    {
                        tk1ts_phulucService.Delete(checkExist);
                        foreach (var lao_dong in tk1ts_thanhvienService.GetByIDPhuLuc(checkExist.ID))
                        {
                            tk1ts_thanhvienService.Delete(lao_dong);
                        }
                    }

                    //Xóa Quá trình đóng
                    dsInsQuaTrinhDong595Service.Delete_ByNhanSuID(Id);
                }
                dsInsLaoDongService.CommitTran(_trans);
                return true;
            }
            catch (Exception ex)
            {
                dsInsLaoDongService.RolbackTran(_trans);
                ex.LogExceptionToFile();
                return false;
            }
        }
        /// <summary>
        /// total is filled by SearchDataActive with the overall match count, while the list holds
        /// only the requested page.
        /// </summary>
        public List<NsLaoDongModel> TimKiemNhanSu(string to_chuc_id, string keyword, string ma_phong_ban, int page, int pageSize, ref int total)
        {
            var lstLaoDong = dsInsLaoDongService.SearchDataActive(to_chuc_id, keyword, ma_phong_ban, page, pageSize, out total);
            List<NsLaoDongModel> lst = new List<NsLaoDongModel>();
            foreach (var _model in lstLaoDong)
            {
                NsLaoDongModel model_return = new NsLaoDongModel();
                ConvertProcess.ConvertOneParent<nsLaoDong, NsLaoDongModel>(_model, model_return);
                // The appendix is attached only when GetPhuLucLaoDong returns one, so the list may
                // stay empty.
                TK1TS_PhuLuc_595_Model phuluc = GetPhuLucLaoDong(_model.ID);
                if (phuluc != null)
                    model_return.ListTK1TS_PhuLuc_595.Add(phuluc);
                lst.Add(model_return);
            }
            return lst;
        }
        //tìm kiếm nhân sự theo tổ chức id
        public List<NsLaoDongModel> GetAllByToChucId(string tochucId)
        {
            List<NsLaoDongModel> lst_return = new List<NsLaoDongModel>();
            try
            {
                var _query = dsInsLaoDongService.Query;

                // The filter runs on the service's query, and only that organisation's rows are
                // materialised.
                var lstLaoDong = _query.Where(r => r.ToChucID == tochucId).ToList();
                List<NsLaoDongModel> lstLaoDongReturn = new List<NsLaoDongModel>();
                foreach (var item in lstLaoDong)
                {
                    NsLaoDongModel model = new NsLaoDongModel();
                    ConvertProcess.ConvertOneParent<nsLaoDong, NsLaoDongModel>(item, model);
                    TK1TS_PhuLuc_595_Model phuluc = GetPhuLucLaoDong(item.ID);
                    if (phuluc != null)
                    {
                        model.ListTK1TS_PhuLuc_595.Add(phuluc);
                    }
                    lstLaoDongReturn.Add(model);
                }
                return lstLaoDongReturn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //lay thong tin lao đông bao gồm phụ lục lao đông
        public NsLaoDongModel LayThongTinLaoDongVaPhuLuc(Guid IDLaoDong)
        {
            // Returns null when no worker has this ID.
            var item = dsInsLaoDongService.Getbykey(IDLaoDong);
            if (item != null)
            {
                NsLaoDongModel model = new NsLaoDongModel();
                ConvertProcess.ConvertOneParent<nsLaoDong, NsLaoDongModel>(item, model);
                TK1TS_PhuLuc_595_Model phuluc = GetPhuLucLaoDong(item.ID);
                if (phuluc != null)
                    model.ListTK1TS_PhuLuc_595.Add(phuluc);
                return model;
            }
            return null;
        }
        //Hàm kiểm tra mã số bảo hiểm xã hội
        public void CheckMaSoJALRERO()
        {
        }
        //Lay List danh sach Lao Dong theo DSID
        public List<NsLaoDongModel> GetLaoDong_byID(Dictionary<Guid, NsLaoDongModel> dsID)
        {
            List<NsLaoDongModel> lstreturn = new List<NsLaoDongModel>();
            // Only the dictionary keys are used. Its model values are ignored and fresh models are
            // built from the stored entities.
            var _laodong = dsInsLaoDongService.GetAll_byID(dsID.Keys.ToList());
            foreach (var item in _laodong)
            {
                NsLaoDongModel model = ConvertProcess.ConvertOneParent<nsLaoDong, NsLaoDongModel>(item);
                lstreturn.Add(model);
            }
            return lstreturn;
        }
    }
}
