/*
 * Holds the base of the dossier-export model. A constructor that takes credentials first logs in
 * to the gateway and loads the unit's service registration, then resolves the data services from
 * IoC. Failures in either step are logged and leave the affected fields null. The procedure and
 * form catalogs are read from XML under the data folder and cached in static fields that every
 * instance shares. LayToKhaiKetXuat walks those procedures per period and reports progress. The
 * file-cache helpers give serialized write and delete against non-locking reads.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using JALRERO.Utils;
using System.Xml;
using System.IO;
using System.Data;
using System.Xml.Schema;
using DataObject;
using System.Text;
using System.Runtime.CompilerServices;
using JALRERO.Core595.Model;
using JALRERO.Core595.DanhMuc;
using FX.Core;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;

namespace JALRERO.Service595.Model
{
    public partial class KetXuatBaoCao_Model
    {
        /// <summary>
        /// Readonly service fields are set only inside the constructors. A failed IoC resolve
        /// leaves the field, and every field after it in that try block, null.
        /// </summary>
        public readonly ItkDotKeKhaiService itkDotKeKhaiService;
        protected readonly ILichSuGuiGiaoDichService iLichSuGuiGiaoDichService;
        protected readonly IdmCQBHXHService idmCQBHXHService;
        protected readonly ItkD01TS_ThongTin_595Service ItkD01TS_ThongTin_595Service;
        protected DataObject.Organization _organization;
        /// <summary>
        /// Filled by GetOrganization from the gateway registration. It stays null when the
        /// registration can't be fetched or parsed.
        /// </summary>
        public dangky_dichvu dangkydichvu;
        public const string xml = "xml";
        public const string word = "word";
        public const string excel = "excel";
        public const string pdf = "pdf";

        private System.PropertyDefault<HoSoModel> _hoso;
        /// <summary>
        /// The parameterless constructor does not log in, so _organization and dangkydichvu stay
        /// null. iLichSuGuiGiaoDichService is not resolved here.
        /// </summary>
        public KetXuatBaoCao_Model()
        {
            _hoso = new PropertyDefault<HoSoModel>();
            try
            {
                itkDotKeKhaiService = IoC.Resolve<ItkDotKeKhaiService>();

                idmCQBHXHService = IoC.Resolve<IdmCQBHXHService>();
                ItkD01TS_ThongTin_595Service = IoC.Resolve<ItkD01TS_ThongTin_595Service>();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }
        /// <summary>
        /// Login comes before the services are resolved, and each step is in its own try block. A
        /// failed login is logged and the services are still resolved.
        /// </summary>
        protected KetXuatBaoCao_Model(string taikhoan, string matkhau, bool isHaNoi)
        {
            _hoso = new PropertyDefault<HoSoModel>();
            try
            {
                GetOrganization(taikhoan, matkhau);
                this.GetDangKy();

            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            try
            {
                itkDotKeKhaiService = IoC.Resolve<ItkDotKeKhaiService>();

                idmCQBHXHService = IoC.Resolve<IdmCQBHXHService>();
                ItkD01TS_ThongTin_595Service = IoC.Resolve<ItkD01TS_ThongTin_595Service>();

                iLichSuGuiGiaoDichService = IoC.Resolve<ILichSuGuiGiaoDichService>();
                
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }
        protected KetXuatBaoCao_Model(string taikhoan, string matkhau)
        {
            _hoso = new PropertyDefault<HoSoModel>();
            try
            {
                GetOrganization(taikhoan, matkhau);
                this.GetDangKy();

            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            try
            {
                itkDotKeKhaiService = IoC.Resolve<ItkDotKeKhaiService>();

                idmCQBHXHService = IoC.Resolve<IdmCQBHXHService>();
                ItkD01TS_ThongTin_595Service = IoC.Resolve<ItkD01TS_ThongTin_595Service>();

                iLichSuGuiGiaoDichService = IoC.Resolve<ILichSuGuiGiaoDichService>();

            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }
        /// <summary>
        /// Returning false means GetOrganization always asks the gateway for the registration when
        /// none is held yet.
        /// </summary>
        public bool DiaBanHN()
        {
            return false;
        }
        /// <summary>
        /// The result is cached in _organization, so only the first call logs in. If the login
        /// returns null, reading to_chuc_id throws, and the constructors log that exception.
        /// </summary>
        protected DataObject.Organization GetOrganization(string taikhoan, string matkhau)
        {
            if (_organization != null)
                return _organization;
            MessageReturn msgReturn = new MessageReturn() { MsgReturnStatus = EnumMessageReturn.Exceptions };
            _organization = JALRERO.Utils.ConnectGateway.DangNhap(taikhoan, matkhau, ref msgReturn);
            bool diaBanHN = DiaBanHN();
            if (dangkydichvu == null && !diaBanHN)
            {
                EnumMessageReturn trangThai = EnumMessageReturn.Exceptions;
                DataObject.DangKyDichVuBase dangky = null;
                // First attempt: with the flag true, the result is taken as Base64 of JSON. If
                // decoding or parsing fails, the gateway is asked again with false and the text is
                // read as XML. Text that contains "SoDienThoaiDaiDien" is read as DangKyDichVu,
                // and any other text as DangKyDichVuHist. A failure there is logged and leaves
                // dangky null.
                var result = JALRERO.Utils.ConnectGateway.LayThongTinDangKyDichVu(taikhoan, matkhau, _organization.to_chuc_id, out trangThai, true);
                if (result != null)
                {
                    try
                    {
                        dangky = System.JsonUtils.Deserialize<DataObject.DangKyDichVuBase>(StringUtil.Base64Decode(result));
                    }
                    catch(Exception ex)
                    {
                        LogFile.LogExceptionToFile(ex);
                        try 
                        {
                            result = JALRERO.Utils.ConnectGateway.LayThongTinDangKyDichVu(taikhoan, matkhau, _organization.to_chuc_id, out trangThai, false);
                            if (result.Contains("SoDienThoaiDaiDien"))
                            {
                                dangky = System.Xml.GenerateXML.Deserialize<DataObject.DangKyDichVu>(result);
                            }
                            else
                            {
                                dangky = System.Xml.GenerateXML.Deserialize<DataObject.DangKyDichVuHist>(result);
                            }
                        }
                        catch(Exception exx)
                        {
                            LogFile.LogExceptionToFile(exx);
                        }
                    }
                }
                if (dangky != null)
                {
                    dangkydichvu = new dangky_dichvu() { DiaChi = dangky.dia_chi_dang_ky, macoquanql = dangky.ma_co_quan_ql, masoquanlydonvi = dangky.masoquanlydonvi};
                    // what the export and the send read from the registration
                    dangkydichvu.ID = dangky.ID;
                    dangkydichvu.madonvi = dangky.ma_don_vi;
                    dangkydichvu.Email = dangky.email;
                    dangkydichvu.SoDienThoai = dangky.so_dien_thoai;
                    dangkydichvu.SoSerialCTS = dangky.so_serial;
                    dangkydichvu.TenToChucCKS = dangky.ten_to_chuc_cks;
                    dangkydichvu.masothue = dangky.ma_so_thue;
                    dangkydichvu.TenCongTy = dangky.ten_to_chuc;
                    dangkydichvu.lastupdated_at = dangky.ngay_cap_nhat;
                    dangkydichvu.lastupdated_by = dangky.lastupdated_by;
                }
            }
            // The unit's management code is replaced by ma_quan_ly of the agency found under
            // macoquanql. When the catalog has no such agency, the value from the registration
            // stays.
            if (dangkydichvu != null)
            {
                var donVi = IoC.Resolve<IdmCQBHXHService>().GetByMa(dangkydichvu.macoquanql);
                if (donVi != null) dangkydichvu.masoquanlydonvi = donVi.ma_quan_ly;
            }
            return _organization;
        }
        /// <summary>
        /// Only returns the field that GetOrganization filled, which is why the constructors call
        /// GetOrganization first.
        /// </summary>
        protected virtual dangky_dichvu GetDangKy()
        {
            return this.dangkydichvu;
        }
        /// <summary>
        /// Turns dots into slashes, for example "12.2023.ABC" becomes "12/2023/ABC". Null and empty
        /// input are returned unchanged.
        /// </summary>
        public string SoHoSoGoc(string soChuanHoa)
        {
            if (string.IsNullOrEmpty(soChuanHoa))
                return soChuanHoa;
            return !string.IsNullOrEmpty(soChuanHoa) ? soChuanHoa.Replace(".", "/") : soChuanHoa;
        }
        /// <summary>
        /// Synchronized locks on this instance, so writes and deletes through one model are
        /// serialized. Two model instances do not lock each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void WriteCache(string content, string filepath)
        {
            // The directory is created only when the file is missing, and creating an existing
            // directory does nothing. A bare file name with no directory gives an empty directory
            // name, and CreateDirectory throws on it.
            if (!File.Exists(filepath))
                Directory.CreateDirectory(Path.GetDirectoryName(filepath));
            File.WriteAllText(filepath, content, Encoding.UTF8);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void DeleteCache(string filepath)
        {
            if (File.Exists(filepath))
                File.Delete(filepath);
        }
        /// <summary>
        /// A missing file reads as an empty string. FileShare.ReadWrite lets the read open while
        /// another handle is writing. Reads take no lock.
        /// </summary>
        protected string ReadCache(string filepath)
        {
            if (!File.Exists(filepath))
                return "";
            else
            {
                using (FileStream fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fileStream, Encoding.UTF8))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }
        /// <summary>
        /// Drops closed periods (isChot true) and keeps the first period, in service order, for
        /// each pair of period type and process code. For example, two open monthly periods of the
        /// same process yield only the first one.
        /// </summary>
        public List<tkDotKeKhai> GetDotKeKhai(string IdDonVi, string[] listMaQuyTrinh)
        {
            return itkDotKeKhaiService.LayDotKeKhai(IdDonVi, listMaQuyTrinh).Where(t => t.isChot == null || t.isChot == false).GroupBy(x => new { x.loaiDotKeKhai, x.ma_quy_trinh })
                .Select(p => p.FirstOrDefault()).ToList();
        }
        /// <summary>
        /// The shared cache is reloaded when it is empty or when checkHN differs from the flag of
        /// the last load. The Hà Nội file is loaded alone, while the general load adds ThuTucDV.xml
        /// to ThuTuc.xml. The shared list itself is returned, so a change made by the caller
        /// changes the cache. On an exception a new empty list is returned.
        /// </summary>
        public virtual List<ThuTuc> LayDanhSachThuTuc(bool checkHN = true)
        {
            List<ThuTuc> dsThuTuc = new List<ThuTuc>();
            try
            {
                if (dsThuTucGoc.Count == 0 || dsThuTucGocHN != checkHN)
                {
                    string query = "";
                    var path = this.Path_Data();
                    if (checkHN)
                        query = path + @"xml\KetXuatHoSoHaNoi\ThuTuc.xml";
                    else
                        query = path + @"xml\KetXuatHoSo\ThuTuc.xml";
                    dsThuTucGoc = new Services595.ThuTucModel().LayDanhSachThuTuc(query);
                    dsThuTucGocHN = checkHN;
                    if (!checkHN)
                    {
                        query = path + @"xml\KetXuatHoSo\ThuTucDV.xml";
                        var dsThuTucDV = new Services595.ThuTucModel().LayDanhSachThuTuc(query);
                        dsThuTucGoc.AddRange(dsThuTucDV);
                    }
                }
                return dsThuTucGoc; ;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            return dsThuTuc;
        }
        /// <summary>
        /// Reads the "path" value stored in the AppDomain. If it names an existing directory, the
        /// method returns that directory's parent with a trailing separator, for example C:\App\bin
        /// gives C:\App\. Otherwise it throws. The loop body returns on its first pass.
        /// </summary>
        private string Path_Data()
        {
            var parent = AppDomain.CurrentDomain.GetData("path") as string;
            while (Directory.Exists(parent))
            {
                return Directory.GetParent(parent).FullName + Path.DirectorySeparatorChar;
            }
            throw new Exception("Đường dẫn ĐkyTK6 không hợp lệ!");
        }
        /// <summary>
        /// These static caches are shared by every instance and thread. dsThuTucGocHN records which
        /// source the list was last loaded from.
        /// </summary>
        private static List<ThuTuc> dsThuTucGoc = new List<ThuTuc>();
        private static bool dsThuTucGocHN;
        /// <summary>
        /// Path_Data runs before the cache check, so an invalid data path throws even when the
        /// forms are already cached. It is then logged, and the cached list, which may be empty, is
        /// returned.
        /// </summary>
        public virtual List<ToKhai> LayDanhSachToKhai()
        {
            try
            {
                var path = this.Path_Data();
                if (dsToKhaiGoc.Count == 0)
                {
                    var query = path + @"xml\KetXuatHoSo\ToKhai.xml";
                    dsToKhaiGoc = new Services595.ThuTucModel().LayDanhSachToKhai(query);
                }
                return dsToKhaiGoc;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            return dsToKhaiGoc;
        }
        private static List<ToKhai> dsToKhaiGoc = new List<ToKhai>();
        /// <summary>
        /// Progress is split in whole numbers. With 3 procedures each gets 100/3 = 33. A procedure
        /// with 4 periods adds 33/4 = 8 per period plus the remainder 33 - 32 = 1, so it adds 33 in
        /// all. After the loop the total is 99, and the final call reports 100. With no procedures
        /// only 100 is reported. ToDictionary throws if two periods share an ID.
        /// </summary>
        public virtual List<HoSoModel> LayToKhaiKetXuat(List<ThuTuc> dsThuTuc,
                string IdDonVi, int thang, int nam, Action<int> updateProcess)
        {
            List<HoSoModel> dssave = new List<HoSoModel>();
            int process = 0;
            int Percen = dsThuTuc.Count > 0 ? 100 / dsThuTuc.Count : 100;
            foreach (var item in dsThuTuc)
            {
                var dotKekhai = itkDotKeKhaiService.LayDotKeKhai(IdDonVi, item.maHienThi, thang, nam)
                    .ToDictionary(t => t.ID);
                if (dotKekhai.Values.Count > 0)
                {
                    // When there are more periods than the procedure's share, ProcessItem is 0 and
                    // the whole share comes from the remainder. Periods for which
                    // LoadThuTucTheoDot returns null are left out of the result.
                    int ProcessItem = Percen / dotKekhai.Values.Count;
                    int ksdskj = Percen - (ProcessItem * dotKekhai.Values.Count);
                    foreach (var itemdk in dotKekhai.Values)
                    {
                        var load = LoadThuTucTheoDot(itemdk, item);
                        if (load != null)
                            dssave.Add(load);
                        process = process + ProcessItem;
                    }
                    process = process + ksdskj;
                    updateProcess(process);
                }
                else
                {
                    process = process + Percen;
                    updateProcess(process);
                }
            }
            updateProcess(100);
            return dssave;
        }
    }
}
