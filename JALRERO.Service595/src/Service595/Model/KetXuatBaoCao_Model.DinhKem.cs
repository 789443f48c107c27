/*
 * Assembles the export dossier of one declaration batch for one procedure. LoadThuTucTheoDot
 * collects one file entry per form of the procedure that has data through ConvertToKhai, and adds
 * attachment entries when the procedure shows the attachment screen. It lets subclasses add more
 * entries through AddToKhaiDinhKhac, then wraps the list in a HoSoModel. ConvertToKhai finds each
 * form's model type by name across the loaded assemblies, falling back to SetProp, builds it with
 * the batch and asks it whether it has data. A failure on one form is logged and the next form is
 * tried.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Text;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using DataObject;
using FX.Core;
using LORSANIA.Data;
using NHibernate.Linq;

namespace JALRERO.Service595.Model
{
    public partial class KetXuatBaoCao_Model
    {
        /// <summary>
        /// Thêm các tờ khai đính kèm phụ lục(phục vụ đợt quyết toán)
        /// </summary>
        /// <param name="dotKeKhai"></param>
        /// <param name="thutuc"></param>
        /// <param name="listToKhaiModels"></param>
        protected virtual void AddToKhaiDinhKhac(tkDotKeKhai dotKeKhai, ThuTuc thutuc, List<FileToKhaiModel> listToKhaiModels)
        {
        }

        /// <summary>
        /// Each attachment row of the batch becomes one selected file entry, backed by a D01TS
        /// attachment model that holds the row's ID and path.
        /// </summary>
        private void DinhKemHaNoi(tkDotKeKhai dotKeKhai, ThuTuc thutuc, List<FileToKhaiModel> listToKhaiModels)
        {
            var list = ItkD01TS_ThongTin_595Service.GetDinhKem(new Guid(dotKeKhai.ID), 0, int.MaxValue);
            foreach (var item in list)
            {
                D01TS_DinhKem_Model_595_Service dinhKem = new D01TS_DinhKem_Model_595_Service(dotKeKhai);
                dinhKem.ID = item.ID;
                dinhKem.PathDinhKem = item.DuongDanFile;
                // The file name is the document type name passed through UnsignString_NotReplate,
                // with spaces then replaced by underscores.
                FileToKhaiModel model = new FileToKhaiModel()
                {
                    MaToKhai = "", // the form code of an attachment (ToKhaiDefine.BaoCaoChua) is in no file
                    MoTaToKhai = Path.GetFileNameWithoutExtension(item.DuongDanFile),
                    TenFile = item.TenLoaiVanBan.UnsignString_NotReplate(" ").Replace(" ", "_"),
                    LoaiFile = Path.GetExtension(item.DuongDanFile),
                    DoDaiFile = 0,
                    NoiDungFile = "",
                    ID = Guid.NewGuid(),
                    chon = true,
                    BaseModel = dinhKem,
                    isAttach = LoaiToKhai595.DinhKemApp
                };
                // Every branch stores the extension in lower case: "Scan.PDF" gives ".pdf",
                // "a.Docx" gives ".docx", and a path with no extension gives an empty string.
                var extension = Path.GetExtension(item.DuongDanFile);
                if (extension.ToUpper() == ".XLS")
                {
                    model.LoaiKetXuat = ".xls";
                    model.LoaiXem = ".xls";
                }
                else if (extension.ToUpper() == ".XLSX")
                {
                    model.LoaiKetXuat = ".xlsx";
                    model.LoaiXem = ".xlsx";
                }
                else if (extension.ToUpper() == ".PDF")
                {
                    model.LoaiKetXuat = ".pdf";
                    model.LoaiXem = ".pdf";
                }
                else
                {
                    model.LoaiKetXuat = extension.ToLower();
                    model.LoaiXem = extension.ToLower();
                }

                // Batch values are copied onto the entry with the names ID and trang_thai passed,
                // after the entry's own fields were set.
                ConvertProcess.ConvertOneParent(dotKeKhai, model, "ID", "trang_thai");
                listToKhaiModels.Add(model);
            }
        }

        /// <summary>The model of a form by its class name, looked up in this assembly (used when scanning the loaded assemblies fails).</summary>
        protected BaseModel SetProp(string nameModel, tkDotKeKhai dotKeKhai)
        {
            // Assembly.GetType returns null when the name is not in BaseModel's assembly, and the
            // caller then skips the form. The type needs a constructor that takes the batch, or
            // CreateInstance throws.
            var type = typeof(BaseModel).Assembly.GetType(nameModel);
            return type == null ? null : (BaseModel)Activator.CreateInstance(type, dotKeKhai);
        }

        /// <summary>The dossier of one batch for one procedure: one file per form of the procedure that holds data; null when none does.</summary>
        public virtual HoSoModel LoadThuTucTheoDot(tkDotKeKhai dotKeKhai, ThuTuc thuTuc)
        {
            var listToKhaiModels = new List<FileToKhaiModel>();
            ConvertToKhai(dotKeKhai, thuTuc, listToKhaiModels, 0, 0);
            // Attachments are added only when the procedure lists a screen with NameUC
            // "tkDinhKem", and they come after the form entries.
            if (thuTuc.danhSachToKhaiGiaoDien.Any(x => x.NameUC == "tkDinhKem"))
            {
                DinhKemHaNoi(dotKeKhai, thuTuc, listToKhaiModels);
            }
            AddToKhaiDinhKhac(dotKeKhai, thuTuc, listToKhaiModels);
            // An empty list means no form had data and no attachment or subclass entry was added,
            // so no dossier is built.
            if (listToKhaiModels.Count == 0)
                return null;
            var hoSo = new HoSoModel();
            // Batch values are copied first and the procedure's fields are assigned after, so the
            // procedure's code, names, icon and type replace any copied values.
            ConvertProcess.ConvertOneParent(dotKeKhai, hoSo);
            hoSo.dot_ke_khai_id = new Guid(dotKeKhai.ID);
            hoSo.maThuTuc = thuTuc.maThuTuc;
            hoSo.maHienThi = thuTuc.maHienThi;
            hoSo.tenThuTuc = thuTuc.tenThuTuc;
            hoSo.urlIcon = thuTuc.urlIcon;
            hoSo.loai = thuTuc.loai;
            hoSo.chon = true;
            hoSo.hasdata = true;
            hoSo.ListToKhaiModels = listToKhaiModels;
            return hoSo;
        }

        /// <summary>
        /// The local batbuoc tracks mandatory forms: 0 before any mandatory form is seen, 1 after a
        /// mandatory form with data, and 2 after a mandatory form without data.
        /// </summary>
        private void ConvertToKhai(tkDotKeKhai dotKeKhai, ThuTuc thutuc, List<FileToKhaiModel> listToKhaiModels, int AddNumber, int MinNumber, Action<int> luu = null)
        {
            PropertyDefault<FileToKhaiModel> prop = new PropertyDefault<FileToKhaiModel>();
            int batbuoc = 0;
            // Sắp xếp mẫu tờ khai đã được sắp xếp về thứ tự 
            var sortedData = thutuc.danhSachToKhai.OrderByDescending(x => x.BatBuoc);
            foreach (var item in sortedData)
            {   {
                    ToKhai tokhai = item;
                    try
                    {
                        // When the procedure has any mandatory form, an optional form is kept only
                        // while the last mandatory form visited had data. Example with mandatory A
                        // having data, mandatory B without data and optional C, in that order: A
                        // sets 1, B sets 2, and C is skipped. With B before A, C is kept.
                        if (thutuc.danhSachToKhai.Any(x => x.BatBuoc == 1) && tokhai.BatBuoc != 1 && batbuoc != 1)
                        {
                            continue;
                        }

                        // SingleOrDefault throws when the catalogue holds two entries with this
                        // code, and the catch below logs it and skips the form.
                        var toKhaiCM = LayDanhSachToKhai().SingleOrDefault(k => k.MaToKhai == tokhai.MaToKhai);

                        if (toKhaiCM == null)
                        {
                            continue;
                        }

                        BaseModel baseModel = null;
                        Type baseModelType = null;

                        try
                        {
                            // GetTypes can throw ReflectionTypeLoadException for an assembly whose
                            // dependencies fail to load. The whole lookup then ends with
                            // baseModelType still null.
                            baseModelType = AppDomain.CurrentDomain.GetAssemblies()
                                .SelectMany(x => x.GetTypes())
                                .Where(y => y.FullName == toKhaiCM.nameModel).FirstOrDefault();
                        }
                        catch (ReflectionTypeLoadException ex)
                        {
                            // The message gathers each loader error and, for missing files, its
                            // fusion log, so the log shows which dependency failed.
                            StringBuilder sb = new StringBuilder();
                            foreach (Exception exSub in ex.LoaderExceptions)
                            {
                                sb.AppendLine(exSub.Message);
                                FileNotFoundException exFileNotFound = exSub as FileNotFoundException;
                                if (exFileNotFound != null)
                                {
                                    if (!string.IsNullOrEmpty(exFileNotFound.FusionLog))
                                    {
                                        sb.AppendLine("Fusion Log:");
                                        sb.AppendLine(exFileNotFound.FusionLog);
                                    }
                                }
                                sb.AppendLine();
                            }
                            string errorMessage = sb.ToString();
                            LogFile.LogExceptionAddMessage(ex, errorMessage);
                        }

                        if (baseModelType != null)
                        {
                            baseModel = (BaseModel)Activator.CreateInstance(baseModelType, dotKeKhai);
                        }
                        else
                        {
                            // The fallback searches only BaseModel's own assembly for the same
                            // full name.
                            baseModel = SetProp(toKhaiCM.nameModel, dotKeKhai);
                        }
                        if (baseModel == null)
                        {
                            continue;
                        }
                        // Set explicitly so the model holds this batch before Hasdata is called.
                        baseModel.dot_ke_khai = dotKeKhai;
                        // A form without data is left out. If it is mandatory, it also sets
                        // batbuoc to 2, which drops later optional forms.
                        if (!baseModel.Hasdata("", "", ""))
                        {
                            if (tokhai.BatBuoc == 1)
                            {
                                batbuoc = 2;
                            }
                            continue;
                        }

                        // A mandatory form with data sets batbuoc to 1, which lets later optional
                        // forms through.
                        if (item.BatBuoc == 1)
                        {
                            batbuoc = 1;
                        }
                        //Gia tri file excel
                        FileToKhaiModel model = new FileToKhaiModel()
                        {
                            MaToKhai = toKhaiCM.MaToKhai,
                            MoTaToKhai = toKhaiCM.MoTaToKhai,
                            TenFile = toKhaiCM.MaChuanToKhai,
                            LoaiFile = "." + tokhai.LoaiKetXuat,
                            DoDaiFile = 0,
                            NoiDungFile = "",
                            LoaiKetXuat = tokhai.LoaiKetXuat,
                            LoaiXem = tokhai.LoaiXem,
                            ID = Guid.NewGuid(),
                            chon = true,
                            BaseModel = baseModel,
                            isAttach = LoaiToKhai595.BoSung
                        };

                        // Batch values are copied after the entry's fields were set, with ID and
                        // trang_thai named. LoaiFile above is LoaiKetXuat with a leading dot, so
                        // "xlsx" gives ".xlsx".
                        ConvertProcess.ConvertOneParent(dotKeKhai, model, prop.NameProperty(x => x.ID), prop.NameProperty(x => x.trang_thai));
                        listToKhaiModels.Add(model);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one form is written to the console and the log, and the
                        // loop moves on. The dossier can then lack that form without the caller
                        // being told.
                        Console.WriteLine(ex);
                        LogFile.LogExceptionToFile(ex, LogFileType.LogError);
                    }
                }


            }
        }
    }
}
