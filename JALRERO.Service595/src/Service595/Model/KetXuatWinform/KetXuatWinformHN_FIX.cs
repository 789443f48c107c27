/*
 * Builds, exports, packages and sends declaration dossiers for a declaration period. The
 * constructor logs in through ConnectGateway and stores the organization and service-registration
 * data that most later methods read. LayToKhaiKetXuat turns stored periods into HoSoModel dossiers
 * through LoadThuTucTheoDot, whose per-form models come from reflection or the TaoModelTheoTen
 * name switch. KetXuatToKhai writes each form as XML, Word, Excel or PDF, and ZipListHoSo packs
 * the results. XuatBoHoSo and ExportFileToXML wrap the signed files in an Envelope XML, which
 * GuiHoSo compresses and sends, recording the period's new state inside a service transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Text;
using JALRERO.Core.Models.HN;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.DanhMuc;
using JALRERO.Core595.Domain.D01_TS;
using JALRERO.Core595.DTO;
using JALRERO.Core595.XML;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Models;
using JALRERO.Services595;
using JALRERO.Services595.DanhMuc;
using JALRERO.SignXML;
using JALRERO.Ultils;
using JALRERO.Utils;
using JALRERO.Utils.Core;
using JALRERO.Utils.Sign;
using DataObject;
using FX.Core;
using LORSANIA.Data;
using FX.Utils;
using JALRERO.Core595.Model;
using Ionic.Zip;
using System.Web.Script.Serialization;
using FX.Context;

namespace JALRERO.Service595.Model.KetXuatWinform
{
    public class KetXuatWinformHN_FIX
    {
        /// <summary>
        /// Resolved in the credential constructor. It is used both to read periods and to update
        /// them between BeginTran and CommitTran/RolbackTran.
        /// </summary>
        public readonly ItkDotKeKhaiService itkDotKeKhaiService;
        protected readonly ILichSuGuiGiaoDichService iLichSuGuiGiaoDichService;
        protected readonly IdmCQBHXHService idmCQBHXHService;
        /// <summary>
        /// Filled once by LoadOrganization. It stays null after the parameterless constructor, and
        /// many export and send paths dereference it directly.
        /// </summary>
        protected Organization _organization;
        /// <summary>
        /// Service registration for the logged-in organization. It is fetched once, and
        /// LoadOrganization adds the managing agency's display name to it.
        /// </summary>
        public dangky_dichvu dangkydichvu = null;

        /// <summary>
        /// KetXuatToKhai compares the chosen export type against this value to pick the XML branch.
        /// The other types are matched against LoaiFileKetXuat constants.
        /// </summary>
        public const string xml = "xml";
        public const string word = "word";
        public const string excel = "excel";
        public const string pdf = "pdf";

        /// <summary>
        /// A procedure whose UI list contains a control with this name also gets its attachments
        /// and commitment entry in LoadThuTucTheoDot.
        /// </summary>
        private const string TenUCDinhKem = "ucDinhKem";

        protected readonly ItkD01TS_ThongTin_595Service ItkD01TS_ThongTin_595Service;

        /// <summary>
        /// Used only to obtain property names as strings for the ConvertOneParent call in
        /// LoadThuTucTheoDot.
        /// </summary>
        private PropertyDefault<HoSoModel> hoSoPropertyDefault = new PropertyDefault<HoSoModel>();
        /// <summary>
        /// Caches for the procedure list and the form list, both read from the same XML file. Each
        /// is loaded on first use and never reloaded while it holds any element.
        /// </summary>
        private List<ThuTuc> dsThuTuc = new List<ThuTuc>();
        private List<ToKhai> fixList = new List<ToKhai>();

        /// <summary>
        /// With this constructor no services are resolved and _organization stays null. Only
        /// members that touch neither, such as SoHoSoGoc and the cache file helpers, can run.
        /// </summary>
        public KetXuatWinformHN_FIX()
        {
        }

        /// <summary>
        /// Login runs before the services are resolved. If it throws, the exception is logged and
        /// swallowed, so the services after it remain null and the object is only partly set up.
        /// </summary>
        public KetXuatWinformHN_FIX(string taikhoan, string matkhau)
        {
            try
            {
                LoadOrganization(taikhoan, matkhau);
                this.itkDotKeKhaiService = IoC.Resolve<ItkDotKeKhaiService>();
                this.idmCQBHXHService = IoC.Resolve<IdmCQBHXHService>();
                ItkD01TS_ThongTin_595Service = IoC.Resolve<ItkD01TS_ThongTin_595Service>();
                this.iLichSuGuiGiaoDichService = IoC.Resolve<ILichSuGuiGiaoDichService>();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Does work only while _organization is null, so repeated calls reuse the first login. The
        /// registration is fetched only if dangkydichvu is still null. The returned value is not
        /// used by the constructor, which relies on the field assignments.
        /// </summary>
        private Organization LoadOrganization(string user_name, string password)
        {
            MessageReturn messageReturn;
            if (_organization == null)
            {
                // The gateway receives this message by ref, starting from Error. The result is not
                // inspected afterwards.
                messageReturn = new MessageReturn { OutEnum = EnumMessageReturn.Error };
                this._organization = ConnectGateway.DangNhap(user_name, password, ref messageReturn);
                if (dangkydichvu == null)
                {
                    dangkydichvu = (dangky_dichvu)ConnectGateway.GetDangKyDichVuInfoHN(_organization.to_chuc_id,
                        _organization.user_name, _organization.password);
                }

                // Looks up the managing agency by the registration's agency code against the
                // old-code column. When no agency matches, TenCoQuanJALRERO keeps whatever value
                // it had.
                var coQuanJalrero = IoC.Resolve<IdmCQBHXHService>().GetByMa_Cu(dangkydichvu.CoQuanJALREROQuanLy);

                if (coQuanJalrero != null)
                    dangkydichvu.TenCoQuanJALRERO = coQuanJalrero.ten;
            }

            return _organization;
        }

        /// <summary>
        /// Turns a normalised dossier number back into its original form by replacing every colon
        /// with a dot, so "a:b:c" becomes "a.b.c". Null and empty input are returned unchanged.
        /// </summary>
        public string SoHoSoGoc(string soChuanHoa)
        {
            if (string.IsNullOrEmpty(soChuanHoa))
            {
                return soChuanHoa;
            }
            return soChuanHoa.Replace(":", ".");
        }

        /// <summary>
        /// Synchronized locks on the instance, so writes and deletes through one object never
        /// overlap. Missing files are created first, and the content then replaces the whole file
        /// as UTF-8.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void WriteCache(string content, string filepath)
        {
            if (!File.Exists(filepath))
            {
                File.Create(filepath).Close();
            }

            File.WriteAllText(filepath, content, Encoding.UTF8);
        }

        /// <summary>
        /// Shares the instance lock with WriteCache, so a delete cannot interleave with a write
        /// made through the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void DeleteCache(string filepath)
        {
            if (File.Exists(filepath))
            {
                File.Delete(filepath);
            }
        }

        /// <summary>
        /// Not synchronized. It opens the file with FileShare.ReadWrite so it can read while
        /// another handle has it open for writing. A missing file yields an empty string.
        /// </summary>
        protected string ReadCache(string filepath)
        {
            if (!File.Exists(filepath))
            {
                return "";
            }

            using (var file = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var stream = new StreamReader(file, Encoding.UTF8))
            {
                return stream.ReadToEnd();
            }
        }

        /// <summary>
        /// Keeps only periods flagged hasdata with a non-zero year, then collapses them to one new
        /// object per distinct month/year pair carrying just thang and nam. For example, three
        /// qualifying periods where two share a month and year give two entries.
        /// </summary>
        public List<tkDotKeKhai> GetDotKeKhai(string IdDonVi, string[] listMaQuyTrinh)
        {

            // Dung = Lay tat ca dot ke khai bat ke co cac to khai hay khong
            // Vi sau nay chu ky xong co tu dong cap nhat lai.
            var filter = itkDotKeKhaiService.LayDotKeKhai(IdDonVi, listMaQuyTrinh).Where(x => x.hasdata == true)
                .Where(x => x.nam != 0).GroupBy(x => new { x.thang, x.nam }).Select(g => new tkDotKeKhai { thang = g.Key.thang, nam = g.Key.nam }).ToList();
            return filter;
        }

        /// <summary>
        /// Reads the list from Data\ThuTuc_HaNoi_FIX.xml under the program directory on the first
        /// call and reuses the cached list afterwards. On any error the exception is logged and a
        /// fresh empty list is returned, while the cache is left as it was.
        /// </summary>
        public virtual List<JALRERO.Core595.Model.ThuTuc> LayDanhSachThuTuc()
        {
            try
            {
                if (dsThuTuc.Count == 0)
                {

                    var path = "";

                    path = this.GetExecutingDirectoryName();
                    path += @"\Data\ThuTuc_HaNoi_FIX.xml";

                    dsThuTuc = new ThuTucModel().LayDanhSachThuTuc(path);
                }
                return dsThuTuc;
            }
            catch (Exception ex)
            {
                System.LogFile.LogExceptionToFile(ex);
            }
            return new List<ThuTuc>();
        }

        /// <summary>
        /// Uses RelativeSearchPath when the AppDomain has one, otherwise BaseDirectory, and passes
        /// it through Path.GetDirectoryName. For a BaseDirectory ending in a separator, such as
        /// "C:\App\", this gives "C:\App", so callers can append a path that begins with a
        /// backslash. It throws when the resulting directory does not exist.
        /// </summary>
        private string GetExecutingDirectoryName()
        {
            var directoryName = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;

            if (Directory.Exists(Path.GetDirectoryName(directoryName)))
                return Path.GetDirectoryName(directoryName);

            throw new Exception("Không tìm thấy thư mục chạy chương trình");
        }

        /// <summary>
        /// Reads the form definitions from the same XML file as the procedure list, caching them in
        /// fixList. On error it logs and returns the current cache, which may be empty. AddToKhai
        /// calls this once for every form, so the cache avoids re-reading the file.
        /// </summary>
        public virtual List<ToKhai> LayDanhSachToKhai()
        {
            try
            {
                var rootLocation = this.GetExecutingDirectoryName();
                if (fixList.Count == 0)
                {

                    var path = rootLocation + @"\Data\ThuTuc_HaNoi_FIX.xml";

                    fixList = new ThuTucModel().LayDanhSachToKhai(path);
                }
                return fixList;
            }
            catch (Exception ex)
            {
                System.LogFile.LogExceptionToFile(ex);
            }

            return fixList;

        }

        /// <summary>
        /// Builds a dossier for every period of every given procedure in the given month and year,
        /// reporting integer progress through updateProcess, which must not be null. Each
        /// procedure's share is 100 / count. After a procedure's periods are processed, only the
        /// remainder of dividing that share by the period count is added. For example, with 3
        /// procedures each share is 33; a procedure with 4 periods gives 8 per period with
        /// remainder 1, so progress grows by 1, while a procedure with no periods adds 33. A final
        /// call always reports 100.
        /// </summary>
        public virtual List<HoSoModel> LayToKhaiKetXuat(List<ThuTuc> dsThuTuc, string IdDonVi, int thang, int nam, Action<int> updateProcess)
        {
            List<HoSoModel> lstHoSoModel = new List<HoSoModel>();
            int tongSoTienTrinh = 0;
            int tongNguyenTo = dsThuTuc.Count > 0 ? 100 / dsThuTuc.Count : 100;

            foreach (var thutuc in dsThuTuc)
            {
                // ToDictionary keyed by period ID throws if the service returns two periods with
                // the same ID, which aborts the whole call.
                var val = itkDotKeKhaiService.LayDotKeKhai(IdDonVi, thutuc.maHienThi, thang, nam).ToDictionary(x => x.ID);

                if (val.Values.Count > 0)
                {
                    var totalNumber = val.Values.Count;
                    var phantramtungthutuc = tongNguyenTo / totalNumber;
                    var sisomuondu = tongNguyenTo - phantramtungthutuc * totalNumber;

                    foreach (var dot in val.Values)
                    {

                        // LoadThuTucTheoDot returns null when no form produced data, so such
                        // periods add no dossier.
                        HoSoModel hoSoModels = this.LoadThuTucTheoDot(dot, thutuc);
                        if (hoSoModels != null)
                            lstHoSoModel.Add(hoSoModels);
                    }
                    tongSoTienTrinh += sisomuondu;
                    updateProcess(tongSoTienTrinh);
                }
                else
                {
                    tongSoTienTrinh += tongNguyenTo;
                    updateProcess(tongSoTienTrinh);
                }
            }
            updateProcess(100);
            return lstHoSoModel;
        }

        /// <summary>
        /// Creates a dossier for one period: fresh ID, not sent, not signed, empty content, linked
        /// to the period by its ID parsed as a GUID. A non-GUID period ID throws here. Output goes
        /// under TKHAI_NOIKY\&lt;user&gt;\&lt;time-based folder&gt;, which is created when missing.
        /// </summary>
        public HoSoModel LoadThuTucTheoDot(tkDotKeKhai dotKeKhai, ThuTuc thutuc)
        {
            var rootLocation = this.GetExecutingDirectoryName();
            var folder = rootLocation + @"\TKHAI_NOIKY" + @"\" + _organization.user_name + @"\" + DateTime.Now.TenFolderTheoThoiGian() + @"\";
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            HoSoModel hoSoModels = new HoSoModel();
            // Fills the new dossier from the period through ConvertOneParent, naming the ID and
            // the three amnd_* properties in the call. ID is overwritten with a new GUID right
            // after.
            ConvertProcess.ConvertOneParent(dotKeKhai, hoSoModels,
                hoSoPropertyDefault.NameProperty(x => x.ID),
                hoSoPropertyDefault.NameProperty(x => x.amnd_prev),
                hoSoPropertyDefault.NameProperty(x => x.amnd_state),
                hoSoPropertyDefault.NameProperty(x => x.amnd_type));

            hoSoModels.maThuTuc = thutuc.maThuTuc;
            hoSoModels.tenThuTuc = thutuc.tenThuTuc;
            hoSoModels.ID = Guid.NewGuid();
            hoSoModels.loi_da_gui = EGui.ChuaGui;
            hoSoModels.loi_da_ky = EKy.None;
            hoSoModels.NoiDung = new NoiDung();
            hoSoModels.dot_ke_khai_id = new System.Guid(dotKeKhai.ID);

            // When folder_ket_xuat does not point to an existing directory (including null), a new
            // subfolder named from the procedure code and a millisecond timestamp is created under
            // the time-based folder and used instead.
            if (!Directory.Exists(hoSoModels.folder_ket_xuat))
            {
                hoSoModels.folder_ket_xuat = folder + hoSoModels.maThuTuc + @"_" + DateTime.Now.TenFolderTheoThoiGian_MilliSecond();
                Directory.CreateDirectory(hoSoModels.folder_ket_xuat);
            }

            if (thutuc.danhSachToKhai != null && thutuc.danhSachToKhai.Any())
            {
                // Forms are added only when the procedure defines some. Attachments and the
                // commitment entry follow only when the UI list includes the attachment control,
                // and AddToKhaiDinhKhac runs after both so it can find the form models already in
                // the list.
                this.AddToKhai(dotKeKhai, thutuc, hoSoModels.ListToKhaiModels, 0, 0, null);

                if (thutuc.danhSachToKhaiGiaoDien.Any(x => x.NameUC == TenUCDinhKem))
                {
                    this.AddDinhKem(dotKeKhai, thutuc, hoSoModels.ListToKhaiModels);
                    this.AddToKhaiDinhKhac(dotKeKhai, thutuc, hoSoModels.ListToKhaiModels);
                }
            }

            // A period that is both signed and sent yields a dossier that is not preselected, with
            // the dossier and every form already marked signed, sent and exported. Any other
            // period's dossier is preselected.
            if (dotKeKhai.da_ky && dotKeKhai.da_gui)
            {
                hoSoModels.chon = false;
                hoSoModels.loi_da_ky = EKy.DaKy;
                hoSoModels.loi_da_gui = EGui.DaGui;
                foreach (var toKhai in hoSoModels.ListToKhaiModels)
                {
                    toKhai.loi_da_ky = EKy.DaKy;
                    toKhai.loi_ket_xuat = EKetXuat.ThanhCong;
                }
            }
            else
            {
                hoSoModels.chon = true;
            }

            if (hoSoModels.ListToKhaiModels.Count <= 0)
                return null;

            return hoSoModels;
        }

        /// <summary>
        /// Thuế TNCN 05/KK-TNCN
        /// </summary>
        /// <param name="a"></param>
        /// <param name="c"></param>
        /// <param name="d"></param>
        private void AddDinhKem(tkDotKeKhai a, ThuTuc c, List<FileToKhaiModel> d)
        {
            // Adds one entry for every stored attachment of the period, with paging from 0 to
            // int.MaxValue. Each entry wraps an attachment model that points at the stored file
            // path. The entry's file name is the document type name with diacritics removed and
            // hyphens turned into underscores.
            foreach (var p in ItkD01TS_ThongTin_595Service.GetDinhKem(new Guid(a.ID), 0, int.MaxValue))
            {
                D01TS_DinhKem_Model_595_Service m = new D01TS_DinhKem_Model_595_Service(a);
                m.ID = p.ID;
                m.PathDinhKem = p.DuongDanFile;
                FileToKhaiModel aa1 = new FileToKhaiModel()
                {
                    MaToKhai = "",
                    MoTaToKhai = Path.GetFileNameWithoutExtension(p.DuongDanFile),
                    TenFile = p.TenLoaiVanBan.UnsignString_NotReplate("-").Replace("-", "_"),
                    LoaiFile = Path.GetExtension(p.DuongDanFile),
                    DoDaiFile = 0,
                    NoiDungFile = "",
                    ID = Guid.NewGuid(),
                    chon = true,
                    BaseModel = m,
                    isAttach = LoaiToKhai595.PhuLucKhac
                };

                var fileExtension = Path.GetExtension(p.DuongDanFile);
                // Extensions are compared in upper case, so ".pdf" and ".PDF" match alike.
                // Splitting the list on '|' leaves a trailing empty element, so a path with no
                // extension also takes the PDF route. Any extension not matched here leaves
                // LoaiKetXuat unset, and KetXuatToKhai then reports that entry as
                // KhongHoTroKieuKetXuat.
                if (fileExtension.ToUpper() == ".PDF" || (".HTM|.HTML|.BMP|.JPG|.JPEG|.TIF|.TIFF|").Split('|').Contains(fileExtension.ToUpper()))
                {
                    aa1.LoaiKetXuat = LoaiFileKetXuat.PDF;
                    aa1.LoaiXem = LoaiFileKetXuat.PDF;
                }
                else if (fileExtension.ToUpper() == ".DOCX")
                {
                    aa1.LoaiKetXuat = LoaiFileKetXuat.Word;
                    aa1.LoaiXem = LoaiFileKetXuat.Word;
                }
                else if (fileExtension.ToUpper() == ".XLSX")
                {
                    aa1.LoaiKetXuat = LoaiFileKetXuat.Excel;
                    aa1.LoaiXem = LoaiFileKetXuat.Excel;
                }

                ConvertProcess.ConvertOneParent(a, aa1);
                d.Add(aa1);
            }
        }

        /// <summary>
        /// Adds one entry for each procedure form whose model reports data. Forms are visited in
        /// descending BatBuoc order so mandatory ones come first. Once any mandatory form exists, a
        /// non-mandatory form is added only if priority is 1, meaning the most recent mandatory
        /// form had data. For example, with mandatory A having data and optional B, both are added;
        /// if A has no data, priority becomes 2 and B is skipped.
        /// </summary>
        private void AddToKhai(tkDotKeKhai dotKeKhai, ThuTuc thutuc, List<FileToKhaiModel> listToKhaiModels, int thangCu, int namCu, Action<int> updateProcess)
        {
            PropertyDefault<FileToKhaiModel> propertyDefault = new PropertyDefault<FileToKhaiModel>();
            int priority = 0;
            foreach (var tokhai in thutuc.danhSachToKhai.OrderByDescending(x => x.BatBuoc))
            {
                try
                {
                    if (thutuc.danhSachToKhai.Any(x => x.BatBuoc == 1) && tokhai.BatBuoc != 1 && priority != 1)
                        continue;
                    // The definition is matched by form code. SingleOrDefault throws when two
                    // definitions share a code, and the outer catch then logs and skips this form.
                    ToKhai tokhaiChuan = this.LayDanhSachToKhai().SingleOrDefault(x => x.MaToKhai == tokhai.MaToKhai);
                    if (tokhaiChuan == null)
                        continue;
                    BaseModel model = null;
                    Type type = null;
                    try
                    {
                        // Searches every loaded assembly for a class whose simple name equals the
                        // definition's model name and takes the first match. If any assembly fails
                        // to enumerate its types, the whole query ends in
                        // ReflectionTypeLoadException. The type then stays null and the name
                        // switch below is used instead.
                        type = (from asm in AppDomain.CurrentDomain.GetAssemblies()
                                from type_ in asm.GetTypes()
                                where type_.IsClass && type_.Name == tokhaiChuan.nameModel
                                select new
                                {
                                    asm,
                                    type = type_
                                }).FirstOrDefault()?.type;
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        // Collects each loader error message plus any Fusion binding log into a
                        // single logged message, because the outer exception text alone does not
                        // name the failing assembly.
                        var stringBuilder = new StringBuilder();
                        foreach (var ldrEx in ex.LoaderExceptions)
                        {
                            stringBuilder.AppendLine(ldrEx.Message);
                            if (ldrEx is FileNotFoundException fileNotFoundException)
                            {
                                if (!string.IsNullOrEmpty(fileNotFoundException.FusionLog))
                                {
                                    stringBuilder.AppendLine(@" Fusion Log:");
                                    stringBuilder.AppendLine(fileNotFoundException.FusionLog);
                                }
                            }
                            stringBuilder.AppendLine();
                        }
                        string errMsg = stringBuilder.ToString();
                        System.LogFile.LogExceptionAddMessage(ex, errMsg);
                    }
                    // The found type must have a constructor taking the period and must derive
                    // from BaseModel. Otherwise CreateInstance or the cast throws, and the outer
                    // catch skips the form.
                    if (type != null)
                        model = (BaseModel)Activator.CreateInstance(type, dotKeKhai);
                    else
                        model = TaoModelTheoTen(tokhaiChuan.nameModel, dotKeKhai);
                    if (model == null)
                        continue;
                    model.dot_ke_khai = dotKeKhai;
                    // Only a form whose model reports data for the period becomes an entry. The
                    // result also sets priority for the following optional forms.
                    if (model.Hasdata("", "", ""))
                    {
                        if (tokhai.BatBuoc == 1)
                            priority = 1;

                        FileToKhaiModel file = new FileToKhaiModel()
                        {
                            MaToKhai = tokhaiChuan.MaToKhai,
                            MoTaToKhai = tokhaiChuan.MoTaToKhai,
                            TenFile = tokhaiChuan.MaChuanToKhai,
                            LoaiFile = "PHU_LUC_" + tokhai.LoaiKetXuat,
                            DoDaiFile = 0,
                            NoiDungFile = "",
                            LoaiKetXuat = tokhai.LoaiKetXuat,
                            LoaiXem = tokhai.LoaiXem,
                            ID = Guid.NewGuid(),
                            chon = true,
                            BaseModel = model,
                            isAttach = LoaiToKhai595.ToKhai
                        };
                        ConvertProcess.ConvertOneParent(dotKeKhai, file, propertyDefault.NameProperty(x => x.ID));

                        listToKhaiModels.Add(file);
                    }
                    else
                    {
                        if (tokhai.BatBuoc == 1)
                            priority = 2;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    System.LogFile.LogExceptionToFile(ex);
                }
            }
        }

        /// <summary>
        /// Fallback factory for model names not found by reflection. It returns a model bound to
        /// the period, or null for an unknown name, which makes AddToKhai skip the form. An empty
        /// name maps to the C70aHD model, and both "MS1" and "MS1_HKD" map to the same HN model
        /// class.
        /// </summary>
        private BaseModel TaoModelTheoTen(string a, tkDotKeKhai c)
        {
            //TA2.1TS TA23.21
            switch (a)
            {
                case "":
                    return new C70aHD_Model_595_Service(c);

                #region 03-BK01/DSHS-HKD-BK ok
                case "DSHS_HKD":
                    return new D02TS_Model_595_HNService(c);
                #endregion

                #region 03-BK01/DSHS-ĐĐKKD-BK ok
                case "DSHS_AP_KD":
                    return new D02TS_Model_595_Service(c);
                #endregion

                #region 05/KK-TNCN ok
                case "05KTNCN":
                    return new D01TS_DinhKem_Model_595_Service(c);
                #endregion

                #region 19.3/GXNCCT-DTTL ok
                case "HO_KHAU_NORVOVAN_19_3":
                    return new D01TS_Model_595_Service(c);
                #endregion

                #region TA2.1TS ok
                case "TA2_1NORVOVAN":
                    return new D02TS_TK1TS_Model_595_HNService(c);
                #endregion

                #region TA23.21 ok
                case "ANNINH23_TSAN21":
                    return new D02TS_TK1TS_Model_595_Service(c);
                #endregion

                #region TK3_TS ok
                case "TK3_TS":
                    return new D03TS_Model_595_Service(c);
                #endregion

                #region TTR 05/01BPH ok
                case "BC_TC5_2":
                    return new D05TS_Model_595_Service(c);
                #endregion

                #region TSS-GXNKS-QTO ok
                case "TSS_GXNKSQTO":
                    return new TK1TS_Model_595_Service(c);
                #endregion

                #region TSS-VBTN-QTO ok
                case "TSS_VBTNQTO":
                    return new TK3TS_Model_595_Service(c);
                #endregion

                #region MS1 ok
                case "MS1":
                    return new MS1_Model_595_HNService(c);
                #endregion

                #region CG-GXNCCT-DTTL ok

                case "CG_GXNCCT":
                    return new DT02_GCN2_Model_595_Service(c);
                #endregion

                #region GCN2NORVOVAN Bo sung ok
                case "CG_GXNCCT_NH":
                    return new DT03_GCS_Model_595_Service(c);
                #endregion

                #region TSR-GXN-KT-SĐ ok
                case "TSR_GXNKT":
                    return new DT07_GKSTL_Model_595_Service(c);
                #endregion

                #region TSR-GXN-KT-SĐ ok
                case "TSR_GXNKTTAMTHOIVNPT":
                    return new DT08_GKTTL_Model_595_Service(c);
                #endregion

                #region MS1 HKD ok
                case "MS1_HKD":
                    return new MS1_Model_595_HNService(c);
                #endregion

                #region 5.37.DT1.TS-GXN-NVK ok
                case "37DT1_TS_GXN_NVK":
                    return new DT04_GDYK_Model_595_Service(c);
                #endregion

                #region 5.38.DT1.TS-GXN-TTBA ok
                case "38DT1_TS_GXN_TTBA":
                    DT06_TTBA_Model_595_Service model = new DT06_TTBA_Model_595_Service(c);
                    return model;
                #endregion

                #region 5.6.DT1.TS-GXNDTTB-NNC ok
                case "06DT1_TS_NNC":
                    return new DT09_NNC_Model_595_Service(c);
                #endregion

                #region 5.36.DT1.TS-GXN-XNDT ok
                case "36DT1_TS_GXN_DVDN":
                    return new DT05_XNDT_Model_595_Service(c);
                    #endregion
            }
            return null;
        }

        /// <summary>
        /// Kết xuất các tờ khai được chọn của hồ sơ
        /// </summary>
        /// <param name="hoSoKetXuat"></param>
        /// <param name="sessionID"></param>
        /// <param name="loai"></param>
        public virtual void KetXuat_TheoHoSoKetXuat(HoSoModel hoSoKetXuat, string sessionID, int loai = 0)
        {
            // Exports only the forms marked chon and ORs their failure flags together. The
            // dossier's overall status becomes BaoLoi if any form failed, otherwise ThanhCong. The
            // summed file size is kept locally only. Exceptions are logged and rethrown to the
            // caller.
            try
            {

                bool taoToKhaiThatBai = false;
                long totalFileSize = 0;
                foreach (var toKhaiKetXuat in hoSoKetXuat.ListToKhaiModels.Where(toKhai => toKhai.chon))
                {
                    bool thatBai;
                    this.KetXuatToKhai(toKhaiKetXuat, hoSoKetXuat.folder_ket_xuat, out thatBai, ref totalFileSize, loai);
                    taoToKhaiThatBai |= thatBai;
                }

                hoSoKetXuat.loi_ket_xuat_all_tokhai = taoToKhaiThatBai ? EKetXuat.BaoLoi : EKetXuat.ThanhCong;
            }
            catch (Exception ex)
            {
                System.LogFile.LogExceptionToFile(ex);
                throw;
            }


        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="toKhaiKetXuat"></param>
        /// <param name="folder"></param>
        /// <param name="loai"> 0 = kết xuất tệp nộp (LoaiKetXuat), 1 = kết xuất tệp xem (LoaiXem)</param>
        /// <param name="taoToKhaiThatBai"></param>
        public virtual void KetXuatToKhai(FileToKhaiModel toKhaiKetXuat, string folder, out bool taoToKhaiThatBai, ref long totalFileSize, int loai = 0)
        {
            // Starts each call by clearing the failure flag and the form's signed state. Then it
            // dispatches on LoaiKetXuat when loai is 0, or LoaiXem when loai is 1. A null or
            // unrecognised type is reported as unsupported.
            taoToKhaiThatBai = false;
            toKhaiKetXuat.da_ky = false;
            try
            {
                string fileName = "";
                bool coKieuKetXuat = true;
                string imgChuKy = "";
                string loaiKetXuat = loai == 0 ? toKhaiKetXuat.LoaiKetXuat : toKhaiKetXuat.LoaiXem;
                // The agency name falls back to an empty string when no registration is loaded.
                // The Word and Excel branches still read dangkydichvu directly for the certificate
                // serial used in the signature image.
                string tenCoQuan = dangkydichvu != null ? dangkydichvu.TenCoQuanJALRERO : "";

                if (loaiKetXuat == null)
                {
                    coKieuKetXuat = false;
                }
                else if (loaiKetXuat == xml)
                {
                    fileName = toKhaiKetXuat.BaseModel.ExportXML(folder);
                }
                else if (loaiKetXuat == LoaiFileKetXuat.Word)
                {
                    imgChuKy = GenImage.CreateImgChuKy(_organization.ten_to_chuc, dangkydichvu.SoSerialCTS);
                    if (toKhaiKetXuat.isAttach == LoaiToKhai595.CamKet)
                    {
                        // The commitment entry is rendered by CamKetTraThe, which requires the
                        // shared model to be a D02TS_Model_595_HNService. Any other model type
                        // makes the cast throw, and the catch below reports BaoLoi.
                        fileName = ((D02TS_Model_595_HNService)toKhaiKetXuat.BaseModel).CamKetTraThe(folder, "", imgChuKy, _organization.ten_to_chuc, _organization.ma_don_vi, _organization.dia_chi, _organization.ten_nguoi_ky, _organization.agency_code, tenCoQuan);
                    }
                    else
                    {
                        fileName = toKhaiKetXuat.BaseModel.ExportWord(folder, "", imgChuKy, tenCoQuan);
                    }
                }
                else if (loaiKetXuat == LoaiFileKetXuat.Excel)
                {
                    imgChuKy = GenImage.CreateImgChuKy(_organization.ten_to_chuc, dangkydichvu.SoSerialCTS);
                    fileName = toKhaiKetXuat.BaseModel.ExportExcel(folder, "", imgChuKy, _organization.ten_to_chuc, _organization.ma_don_vi, _organization.dia_chi, _organization.ten_nguoi_ky, _organization.district_name);
                }
                else if (loaiKetXuat == LoaiFileKetXuat.PDF)
                {
                    // PDF output is produced only through the attachment model type, which is what
                    // AddDinhKem and the "05KTNCN" name create. Any other model here fails the
                    // cast and ends in BaoLoi.
                    fileName = ((D01TS_DinhKem_Model_595_Service)toKhaiKetXuat.BaseModel).ViewPrint(folder, "", "");
                }
                else
                {
                    coKieuKetXuat = false;
                }

                // Three outcomes are possible. An unsupported type gives KhongHoTroKieuKetXuat. A
                // returned path that does not exist gives BaoLoi; both of these clear fileExport
                // whatever loai is. Otherwise the file size is added to the running total, and the
                // path is stored in fileXem for loai 1 or fileExport for loai 0.
                if (!coKieuKetXuat)
                {
                    toKhaiKetXuat.loi_ket_xuat = EKetXuat.KhongHoTroKieuKetXuat;
                    toKhaiKetXuat.fileExport = "";
                    taoToKhaiThatBai = true;
                }
                else if (!File.Exists(fileName))
                {
                    toKhaiKetXuat.loi_ket_xuat = EKetXuat.BaoLoi;
                    toKhaiKetXuat.fileExport = "";
                    taoToKhaiThatBai = true;
                }
                else
                {
                    totalFileSize += new FileInfo(fileName).Length;
                    toKhaiKetXuat.loi_ket_xuat = EKetXuat.ThanhCong;
                    if (loai == 1)
                        toKhaiKetXuat.fileXem = fileName;
                    else
                        toKhaiKetXuat.fileExport = fileName;
                }
            }
            catch (Exception ex)
            {
                // An exception marks the form as failed but leaves fileExport and fileXem as they
                // were.
                toKhaiKetXuat.loi_ket_xuat = EKetXuat.BaoLoi;
                taoToKhaiThatBai = true;
                LogFile.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Exports every form of each selected dossier twice, first the view file and then the
        /// submission file; the status seen afterwards comes from the second call. The unsigned
        /// submission path is copied into fileExportSigned. A dossier XML is written only when
        /// every form succeeded. Returns true unless an exception escapes; the zip result itself is
        /// not checked.
        /// </summary>
        public bool ExportToKhaiSignOffline(List<HoSoModel> lstToKhai, string filename, string pathChuKy, JALRERO.Frm.ThongTin thongTin)
        {
            try
            {
                var path = this.GetExecutingDirectoryName() + @"\TKHAI_NOIKY" + @"\" + _organization.user_name + @"\";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                foreach (var item in lstToKhai)
                {
                    if (item.chon)
                    {
                        bool taoToKhaiThatBai = false;
                        long totalFileSize = 0;
                        foreach (var toKhai in item.ListToKhaiModels)
                        {
                            this.KetXuatToKhai(toKhai, item.folder_ket_xuat, out taoToKhaiThatBai, ref totalFileSize, 1);
                            this.KetXuatToKhai(toKhai, item.folder_ket_xuat, out taoToKhaiThatBai, ref totalFileSize, 0);
                            toKhai.fileExportSigned = toKhai.fileExport;
                        }

                        if (item.ListToKhaiModels.All(x => x.loi_ket_xuat == EKetXuat.ThanhCong))
                        {
                            item.loi_ket_xuat_all_tokhai = EKetXuat.ThanhCong;
                            // The dossier XML name combines account, four-digit year, two-digit
                            // month, procedure code and a random name, so month 7 appears as "07".
                            item.fileExport = item.folder_ket_xuat + @"\" + thongTin.TaiKhoan + "_" + item.nam.ToString("0000") + "_" + item.thang.ToString("00") + "_" +
                                              item.maThuTuc + "_" + Path.GetRandomFileName() + ".xml";
                            GenerateXML.CreateObject(item, item.fileExport);
                        }

                    }
                }

                // The account info becomes a one-row table. It is copied to a new table so it can
                // be renamed, then written with its schema to a temporary .BG3 file named from the
                // account and today's date.
                DataTable dtInfor = new List<JALRERO.Frm.ThongTin>()
                {
                    thongTin
                }.ToDataTable();
                string pathExportDataTable = path + string.Format("{0} {1:yyyy-MM-dd}.BG3", thongTin.TaiKhoan, DateTime.Now);//ten tep danh sach va bien ban giao nhan

                DataTable tableInfor = dtInfor.AsEnumerable().CopyToDataTable();
                tableInfor.TableName = "TTChungDeNghiCapGiayChungNhan";
                tableInfor.WriteXml(pathExportDataTable, XmlWriteMode.WriteSchema);
                // Packs the dossiers with the info file at the zip root, leaving out signed
                // copies, and then deletes the temporary info file.
                this.ZipListHoSo(lstToKhai, filename, false, pathExportDataTable, "");
                if (File.Exists(pathExportDataTable))
                {
                    File.Delete(pathExportDataTable);
                }


                // Every dossier, selected or not, has its export and signing status reset to None
                // after packing.
                foreach (var item in lstToKhai)
                {
                    item.loi_da_ky_all_tokhai = EKy.None;
                    item.loi_ket_xuat_all_tokhai = EKetXuat.None;
                    foreach (var toKhai in item.ListToKhaiModels)
                    {
                        toKhai.loi_ket_xuat = EKetXuat.None;
                        toKhai.loi_da_ky = EKy.None;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes only the view file of each form in the selected dossiers, then zips all given
        /// dossiers with signed copies included and no password. It returns the zip result, or
        /// false after logging an exception.
        /// </summary>
        public bool ExportToKhai(List<HoSoModel> lstToKhai, string filename)
        {
            try
            {
                var path = this.GetExecutingDirectoryName() + @"\TKHAI_NOIKY" + @"\" + _organization.user_name + @"\";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                foreach (var item in lstToKhai)
                {
                    if (item.chon)
                    {
                        long totalFileSize = 0;
                        foreach (var toKhai in item.ListToKhaiModels)
                        {
                            bool taoToKhaiThatBai = false;
                            this.KetXuatToKhai(toKhai, item.folder_ket_xuat, out taoToKhaiThatBai, ref totalFileSize, 1);
                        }
                    }
                }

                return this.ZipListHoSo(lstToKhai, filename, true, "", "");
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        /// <summary>
        /// zip file nhiều hồ sơ, mỗi hồ sơ nằm trong thư mục trùng tên thư mục kết xuất của hồ sơ
        /// </summary>
        /// <param name="lstToKhai"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ZipListHoSo(List<HoSoModel> lstToKhai, string fileName, bool zipFileSign = false, string dataTableInfor = "", string activePass = "")
        {
            // Packs every given dossier, without filtering on chon, into a single archive. Each
            // dossier's files go into a zip folder named after the last segment of its XML's
            // directory: a fileExport of "...\ABC_1\x.xml" puts its files under "ABC_1". A
            // non-empty password turns on WinZip AES-256. Any exception, such as from adding a
            // missing file, ends with false.
            try
            {

                #region  //Zip
                using (ZipFile zip = new ZipFile())
                {
                    if (activePass.IsNotNull())
                    {
                        zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                        zip.Password = activePass;
                    }

                    // Lets entry names with non-ASCII characters, such as Vietnamese file names,
                    // be stored in Unicode.
                    zip.UseUnicodeAsNecessary = true;

                    foreach (var hoSoModel in lstToKhai)
                    {
                        var exportXMLDirectory = Path.GetDirectoryName(hoSoModel.fileExport);
                        //Tên folder
                        var rootZipname = "";
                        // A fileExport with no directory part adds no dossier XML and leaves
                        // rootZipname empty, which the per-form check below tests before adding
                        // that dossier's form files.
                        if (exportXMLDirectory != null)
                        {
                            var subFolderExport = exportXMLDirectory.Split('\\').ToList();
                            rootZipname = subFolderExport[subFolderExport.Count - 1];

                            zip.AddFile(hoSoModel.fileExport, rootZipname);
                            if (zipFileSign && hoSoModel.fileExportSigned.IsNotNull() && File.Exists(hoSoModel.fileExportSigned))
                            {
                                zip.AddFile(hoSoModel.fileExportSigned, rootZipname);
                            }

                        }
                        foreach (var fileTK in hoSoModel.ListToKhaiModels)
                        {
                            if (rootZipname.IsNotNull())
                            {
                                // The form's submission file is added without an existence check,
                                // while the view file and the signed copy are added only when
                                // their paths are set and exist on disk.
                                zip.AddFile(fileTK.fileExport, rootZipname);
                                if (fileTK.fileXem.IsNotNull() && File.Exists(fileTK.fileXem))
                                {
                                    zip.AddFile(fileTK.fileXem, rootZipname);
                                }
                                if (zipFileSign && fileTK.fileExportSigned.IsNotNull() && File.Exists(fileTK.fileExportSigned))
                                {
                                    zip.AddFile(fileTK.fileExportSigned, rootZipname);
                                }
                            }
                        }
                    }

                    if (dataTableInfor.IsNotNull())
                    {
                        // An empty folder name places the info file at the root of the archive
                        // rather than in a dossier folder.
                        zip.AddFile(dataTableInfor, "");
                    }

                    zip.Save(fileName);
                }

                #endregion

                return true;
            }
            catch (Exception ex)
            {
                System.LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        /// <summary>
        /// Resolves a code for the token with the given serial, logs both values, and sends that
        /// code with the registration ID and credentials to the gateway.
        /// </summary>
        public void UpdateCTS(string taikhoan, string matkhau, string serial, string IDDangKy)
        {
            string cksCode = GetTokenInfo.TokenInteract.DetectToken(serial);
            LogFile.LogToFile(LogFileType.Trace, $"DetectToken***{serial}***{cksCode}");
            ConnectGateway.UpdateInfo(cksCode, IDDangKy, taikhoan, matkhau);
        }

        #region Đính kèm tài liệu khác
        /// <summary>
        /// Adds a Word commitment entry that reuses the model of the first form built from either
        /// of the two HN model types. When that model is a D02TS_Model_595_HNService and
        /// HasCamKetTraThe is false for the period, nothing is added. A form with a null BaseModel
        /// makes the lookup throw, which is logged.
        /// </summary>
        protected void AddToKhaiDinhKhac(tkDotKeKhai dotKeKhai, ThuTuc thutuc, List<FileToKhaiModel> listToKhaiModels)
        {
            try
            {
                if (listToKhaiModels == null)
                    return;
                FileToKhaiModel camKet = listToKhaiModels.FirstOrDefault(x =>
                    x.BaseModel.GetType() == typeof(D02TS_TK1TS_Model_595_HNService) ||
                    x.BaseModel.GetType() == typeof(D02TS_Model_595_HNService));
                if (camKet != null)
                {
                    //kiểm tra xem đã tạo đính kèm cam kết bẳng thủ công chưa
                    if (camKet.BaseModel != null && camKet.BaseModel is D02TS_Model_595_HNService && !((D02TS_Model_595_HNService)camKet.BaseModel).HasCamKetTraThe(dotKeKhai.ID))
                        return;
                    FileToKhaiModel file = new FileToKhaiModel()
                    {
                        MaToKhai = "",
                        MoTaToKhai = "Cam kết bằng thẻ và kê khai gửi NHGS/NH phục vụ việc thu nợ",
                        TenFile = "CC_TKHAI_DV_THUE_NH_THU_NO_2019",
                        LoaiFile = "docx",
                        DoDaiFile = 0,
                        NoiDungFile = "",
                        ID = Guid.NewGuid(),
                        chon = true,
                        BaseModel = camKet.BaseModel,
                        isAttach = LoaiToKhai595.CamKet,
                        LoaiKetXuat = LoaiFileKetXuat.Word,
                        LoaiXem = LoaiFileKetXuat.Word
                    };
                    ConvertProcess.ConvertOneParent(dotKeKhai, file);
                    listToKhaiModels.Add(file);
                }
            }
            catch (Exception ex)
            {
                System.LogFile.LogExceptionToFile(ex);
            }
        }
        #endregion

        /// <summary>
        /// Handles each selected dossier in turn. It gives the dossier a new output folder nested
        /// inside its current one and named from the procedure code plus a normalised GUID, clears
        /// the dossier number and exports the forms. The stored period is then updated in its own
        /// transaction. An export exception rethrown by KetXuat_TheoHoSoKetXuat ends the loop for
        /// the remaining dossiers.
        /// </summary>
        public void KetXuatHoSo(List<HoSoModel> dsHoSoKetXuat, string sessionID, string taikhoan, Action<string> updateProcess = null)
       {
            foreach (var hoSoKetXuat in dsHoSoKetXuat.Where(x => x.chon))
            {
                hoSoKetXuat.folder_ket_xuat = Path.Combine(hoSoKetXuat.folder_ket_xuat, hoSoKetXuat.maThuTuc + @"_" + StringUtil.ChuanHoaSoHoSo(Guid.NewGuid().ToString()));
                hoSoKetXuat.so_ho_so = "";
                this.KetXuat_TheoHoSoKetXuat(hoSoKetXuat, sessionID);
                var tk_kk = itkDotKeKhaiService.Getbykey(hoSoKetXuat.dot_ke_khai_id.ToString());
                var tran = itkDotKeKhaiService.BeginTran();
                try
                {
                    tk_kk.so_ho_so = hoSoKetXuat.so_ho_so;
                    tk_kk.da_ky = false;
                    tk_kk.amnd_date = DateTime.Now;
                    tk_kk.amnd_officer = taikhoan;
                    tk_kk.amnd_type = "aphoso";
                    itkDotKeKhaiService.Update(tk_kk);
                    itkDotKeKhaiService.CommitTran(tran);
                }
                catch (Exception ex)
                {
                    itkDotKeKhaiService.RolbackTran(tran);
                    System.LogFile.LogExceptionToFile(ex);
                }
            }
        }

        /// <summary>
        /// Builds the send envelope for each selected dossier once an organization is loaded,
        /// reading every selected form's signed file as Base64. Other-attachment entries go to the
        /// attachment list under their original file name, form entries go to the document list,
        /// and commitment entries go to neither.
        /// </summary>
        public void XuatBoHoSo(List<HoSoModel> dsHoSoKetXuat, string taikhoan)
        {
            foreach (var hoSoKetXuat in dsHoSoKetXuat.Where(x => x.chon))
            {
                if (_organization != null)
                {
                    var tk_kk = itkDotKeKhaiService.Getbykey(hoSoKetXuat.dot_ke_khai_id.ToString());
                    var folder = hoSoKetXuat.folder_ket_xuat;
                    var documentList = new List<DocumentItem>();
                    var attachedList = new List<AttachItem>();

                    // This name is replaced right away by ExportFileToXML, which sets fileExport
                    // to its own generated path.
                    hoSoKetXuat.fileExport = hoSoKetXuat.folder_ket_xuat + @"\" + taikhoan + "_" +
                                             hoSoKetXuat.nam.ToString("0000") + "_" + hoSoKetXuat.thang.ToString("00") + "_" + hoSoKetXuat.maThuTuc + "_" + Path.GetRandomFileName() + ".xml";
                    foreach (var fileTk in hoSoKetXuat.ListToKhaiModels)
                    {
                        if (fileTk.chon)
                        {
                            // The document name joins the form's file name, the procedure code, a
                            // timestamp and the extension of the signed file.
                            var tenFileXml = fileTk.TenFile + "_" + hoSoKetXuat.maThuTuc + "_" + DateTime.Now.TenFileTheoThoiGianHN() + Path.GetExtension(fileTk.fileExportSigned);

                            if (fileTk.isAttach == LoaiToKhai595.PhuLucKhac)
                            {
                                var binary1 = Convert.ToBase64String(File.ReadAllBytes(fileTk.fileExportSigned));
                                AttachItem documentItem = new AttachItem
                                {
                                    AttachName = fileTk.MoTaToKhai,
                                    FileName = Path.GetFileName(fileTk.fileExportSigned),
                                    FileData = binary1
                                };
                                attachedList.Add(documentItem);
                            }
                            else if (fileTk.isAttach == LoaiToKhai595.ToKhai)
                            {
                                var binary = Convert.ToBase64String(File.ReadAllBytes(fileTk.fileExportSigned));
                                DocumentItem documentItem = new DocumentItem
                                {
                                    DocumentCode = fileTk.TenFile,
                                    DocumentName = fileTk.MoTaToKhai,
                                    FileName = tenFileXml,
                                    FileData = binary
                                };
                                documentList.Add(documentItem);
                            }
                        }
                    }
                    //ket thuc lap
                    var pathFileXML = ExportFileToXML(attachedList, documentList, hoSoKetXuat, tk_kk, folder);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(pathFileXML);
                    // FileInfo does not touch the disk until Length is read, which happens only
                    // after the existence check. A missing file records its path and BaoLoi. A
                    // file larger than MaxFileSizeByte gets the size-limit error, and any other
                    // case leaves loi_ket_xuat unchanged.
                    if (!File.Exists(pathFileXML))
                    {
                        hoSoKetXuat.fileExportSigned = pathFileXML;
                        hoSoKetXuat.loi_ket_xuat = EKetXuat.BaoLoi;
                    }
                    else if (fileInfo.Length > Convert.ToInt64(JALRERO.Ultils.Constants.MaxFileSizeByte))
                    {
                        hoSoKetXuat.loi_ket_xuat = EKetXuat.BaoLoiTongFileVuotQuaMacDinh;
                    }
                }
            }
        }

        /// <summary>
        /// Builds and writes the Envelope XML for one dossier and returns its path, which is also
        /// stored in the dossier's fileExport. A new message ID becomes the period's dossier number
        /// in a separate transaction; if that fails it is rolled back and logged, and the XML is
        /// still written. Any other failure is rethrown wrapped with the "Lỗi tạo file XML" prefix
        /// and the original as inner exception.
        /// </summary>
        private string ExportFileToXML(List<AttachItem> a, List<DocumentItem> c, HoSoModel d, tkDotKeKhai e, string g)
        {
            try
            {
                var model = new Envelope();
                model.Content = new Content
                {
                    SVAN = new IVAN(),
                    From = new From(),
                    To = new To(),
                    Reference = new JALRERO.Core.Models.HN.Reference(),
                    Subject = new Subject(),
                    Declaration = new JALRERO.Core.Models.HN.Declaration()
                };
                model.Content.SVAN.TaxCode = "0000000000-000";
                model.Content.SVAN.Name = "Service-to-Service";
                model.Content.From.UserName = dangkydichvu.UserHaNoi;
                model.Content.From.IdentityCode = dangkydichvu.MaDonVi;
                // The receiving code comes from the agency whose old code equals the
                // organization's province ID. When none matches, To.Scode is left unset.
                var coQuanJalrero = IoC.Resolve<IdmCQBHXHService>().GetAll().FirstOrDefault(t => t.ma_cu == _organization.province_id);
                if (coQuanJalrero != null)
                    model.Content.To.Scode = coQuanJalrero.ma_sms;
                // Tao moi ma ho so
                model.Content.Reference.MessageID = Guid.NewGuid().ToString();
                //Luu so ma ho so vao tk
                var tran = itkDotKeKhaiService.BeginTran();
                try
                {
                    e.so_ho_so = model.Content.Reference.MessageID;
                    itkDotKeKhaiService.Update(e);
                    itkDotKeKhaiService.CommitTran(tran);
                }
                catch (Exception ex)
                {
                    itkDotKeKhaiService.RolbackTran(tran);
                    System.LogFile.LogExceptionToFile(ex);
                }
                model.Content.Reference.SendDate = StringUtil.ConvertDateTimeBHXHHN(DateTime.Now);
                model.Content.Reference.Version = "";
                // The function code is the procedure code with "_HKD" appended, so the code "ABC"
                // becomes "ABC_HKD".
                model.Content.Subject.FunctionCode = d.maThuTuc + "_HKD";
                model.Content.Subject.FunctionName = d.tenThuTuc;
                model.Content.Declaration.AttachFile = a;
                model.Content.Declaration.DocumentList = c;
                model.CKyDTu = "";
                // The file name joins user, procedure code, year, month and a random name. Year
                // and month are not zero-padded here, unlike the names built in
                // ExportToKhaiSignOffline and XuatBoHoSo.
                d.fileExport = string.Format("{0}{1}_{2}_{3}_{4}_{5}.xml", g + @"\", _organization.user_name, d.maThuTuc, e.nam, e.thang, Path.GetRandomFileName());

                GenerateXML.CreateObject(model, d.fileExport);

                return d.fileExport;
            }
            catch (Exception ex)
            {
                throw new Exception("Lỗi tạo file XML: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends every given dossier, without filtering on chon, once an organization is loaded.
        /// Its fileExport is zlib-compressed; a null result marks FileKhongThayDoi and the dossier
        /// is skipped. Success through the gateway sets DaGui, otherwise LoiGui. With
        /// updateDotKeKhai, a history row is created and the period is marked sent with the virtual
        /// dossier number inside one transaction, which is rolled back and logged on failure.
        /// </summary>
        public void GuiHoSo(IEnumerable<HoSoModel> lstHoSoModels, string TaiKhoan, string MatKhauMaHoa, string email_nkk, string ma_co_quan_ql, string system_version, string ma_so_thue, bool updateDotKeKhai = true)
        {
            foreach (var hoSoKetXuat in lstHoSoModels)
            {
                if (_organization != null)
                {
                    EnumMessageReturn messageReturn = EnumMessageReturn.Error;
                    var bytes = JALRERO.Frm.Utils.CompressMultiFile.CompressZlib(new FileInfo(hoSoKetXuat.fileExport));
                    if (bytes == null)
                    {
                        hoSoKetXuat.loi_ket_xuat = EKetXuat.FileKhongThayDoi;
                        continue;
                    }
                    // A fresh virtual dossier number is set before the transaction JSON is built.
                    // TaoGiaoDichService therefore always uses it as so_ho_so_bs rather than
                    // falling back to the period ID.
                    hoSoKetXuat.so_ho_so_ao = Guid.NewGuid().ToString();
                    //Taọ giao dịch từ web service
                    var transactionInfo = TaoGiaoDichService(hoSoKetXuat.fileExport, hoSoKetXuat, itkDotKeKhaiService.Getbykey(hoSoKetXuat.dot_ke_khai_id.ToString()), hoSoKetXuat.ListToKhaiModels.Count, system_version);
                    ConnectGateway.GuiHoSoGiaoDichDienTuHN(TaiKhoan, MatKhauMaHoa, transactionInfo, bytes, ref messageReturn);

                    if (messageReturn == EnumMessageReturn.Success)
                    {
                        hoSoKetXuat.loi_da_gui = EGui.DaGui;
                        if (updateDotKeKhai)
                        {
                            var dotKeKhai = itkDotKeKhaiService.Getbykey(hoSoKetXuat.dot_ke_khai_id.ToString());
                            var tran = itkDotKeKhaiService.BeginTran();
                            try
                            {
                                iLichSuGuiGiaoDichService.CreateNew(new LichSuGuiGiaoDich()
                                {
                                    ID = Guid.NewGuid(),
                                    amnd_date = DateTime.Now,
                                    amnd_officer = TaiKhoan,
                                    dot_ke_khai_id = hoSoKetXuat.dot_ke_khai_id,
                                    so_ho_so_ao = hoSoKetXuat.so_ho_so_ao,
                                    to_chuc_id = hoSoKetXuat.to_chuc_id,
                                    folder_ket_xuat = hoSoKetXuat.folder_ket_xuat,
                                    file_export_signed = hoSoKetXuat.fileExportSigned
                                });
                                dotKeKhai.da_gui = true;
                                dotKeKhai.so_ho_so_ao = hoSoKetXuat.so_ho_so_ao;
                                itkDotKeKhaiService.Update(dotKeKhai);
                                itkDotKeKhaiService.CommitTran(tran);
                            }
                            catch (Exception ex)
                            {
                                itkDotKeKhaiService.RolbackTran(tran);
                                System.LogFile.LogExceptionToFile(ex);
                            }
                        }
                    }
                    else
                    {
                        hoSoKetXuat.loi_da_gui = EGui.LoiGui;
                    }
                }
            }
        }

        /// <summary>
        /// Tạo thông tin giao dịch để gửi lên JALRERO
        /// </summary>
        /// <param name="pathFileAll"></param>
        /// <param name="hoSoModel"></param>
        /// <param name="tkDotKeKhai"></param>
        /// <param name="so_luong_file"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public string TaoGiaoDichService(string pathFileAll, HoSoModel hoSoModel, tkDotKeKhai tkDotKeKhai, int so_luong_file, string version)
        {
            // Serialises the transaction as JSON from the dossier, the file path and the logged-in
            // organization. Email, tax code and managing agency come from _organization, not from
            // caller arguments. The file type keeps its leading dot, so ".xml" for an XML dossier.
            // MaxJsonLength is raised to Int32.MaxValue so large payloads do not exceed the
            // serializer's default limit.
            var serializer = new JavaScriptSerializer();
            var info = new TransactionInfo();
            info.id = Guid.NewGuid().ToString();
            info.so_ho_so = "";
            info.so_ho_so_bs = hoSoModel.so_ho_so_ao.IsNull() ? hoSoModel.dot_ke_khai_id.ToString() : hoSoModel.so_ho_so_ao;
            info.ma_quy_trinh = hoSoModel.ma_quy_trinh;
            info.ten_quy_trinh = hoSoModel.tenThuTuc;
            info.ky_ke_khai = hoSoModel.dot_so;
            info.phuong_an = "0000";
            info.so_luong_file = so_luong_file;
            info.ten_file_ho_so = Path.GetFileName(pathFileAll);
            info.user_name = _organization.user_name;
            info.to_chuc_id = _organization.to_chuc_id;
            info.ten_to_chuc = _organization.ten_to_chuc;
            info.loai_file = Path.GetExtension(pathFileAll);
            info.ma_don_vi = _organization.ma_don_vi;
            info.ma_so_thue = _organization.tax_code;
            info.ma_co_quan_ql = _organization.province_id;
            info.email_nkk = _organization.mail_lien_lac;
            info.system_version = version;
            serializer.MaxJsonLength = Int32.MaxValue;
            return serializer.Serialize(info);
        }

    }
}
