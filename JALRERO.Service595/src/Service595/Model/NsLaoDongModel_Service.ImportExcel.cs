/*
 * Imports a set of converted worker records for one organization, each with its paired process
 * record, in batched transactions. ImportExcel first loads the organization's existing workers to
 * detect duplicates and asks the caller through confirmOverrideAction whether to replace each one.
 * It then normalizes administrative codes and the department, deletes the old rows and creates the
 * new worker, its sync copy and its process record. For files without an extension it also reads a
 * JSON mapping through GetMappingFromFile and a sheet of appendix rows, which it attaches to the
 * worker whose position matches the row's STT.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;

namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service
    {
        public bool ImportExcel(string FileName, Dictionary<nsLaoDong, nsQuaTrinhDong595> dsConverted, string phongBanTrucThuoc, string to_chuc_id, string amnd_officer,
            out int successItem, out int skipItem, out int overrideItem,
            Action<string> updateAction, Action<object> confirmOverrideAction)
        {
            // Sets the thread culture to Vietnamese, so the formatting and parsing done afterwards
            // on this thread follows vi-VN rules. The setting stays on the thread after the method
            // returns.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
            DataTable dt_Mapping = null;
            Dictionary<string, string> mappingDic = null;
            successItem = 0;
            skipItem = 0;
            overrideItem = 0;
            try
            {
                var queryable = dsInsLaoDongService.Query.Where(p => p.ToChucID == to_chuc_id);
                // Only the four fields used for duplicate matching, plus ID for deletion, are
                // projected. The list is then kept in step with every insert and delete made
                // during the import.
                var lstFromDatabase = queryable.Select(p => new nsLaoDong
                {
                    HoTen = p.HoTen,
                    MasoJALRERO = p.MasoJALRERO,
                    CMND = p.CMND,
                    NgaySinh = p.NgaySinh,
                    ID = p.ID
                }).ToList();
                var lstFromDatabaseCount = lstFromDatabase.Count();
                lstFromDatabase = ChuanHoaThongTinNS(lstFromDatabase);
                var shortFileName = Path.GetFileName(FileName);
                var ext = checkExcelVersionTCVN(FileName);

                ExcelProcess excelProcess = new ExcelProcess(FileName);
                excelProcess.IsTCVN3 = false;//Đặt false mặc định đọc bằng Unicode. Nếu có TV04 chuyển qua TV05 hoặc VNTime dùng Unicode.

                // Only when the file has no extension does this branch run. It loads GetAppPath()
                // + "/MappingFiles/no_ext.js" and reads sheet 0 into dt_Mapping. For "xls" or
                // "xlsx" files dt_Mapping stays null and the appendix step further down is
                // skipped.
                if (ext == "no_ext")
                {
                    excelProcess.IsTCVN3 = false;
                    var mappingPath = GetAppPath() + "/MappingFiles/" + ext + ".js";

                    if (!File.Exists(mappingPath))
                    {
                        throw new Exception("Không tồn tại file bảng mapping");
                    }

                    var currentMapping = GetMappingFromFile(mappingPath);
                    dt_Mapping = excelProcess.ExcelToDataTable(FileName, 0);

                    // Reduces the mapping to Key → MappingName, the form passed to the
                    // row-to-model conversion for each appendix row.
                    mappingDic = currentMapping.ToDictionary(p => p.Key, p => p.Value.MappingName);
                }

                var databaseObject = dsInsLaoDongService.BeginTran();
                // NSIndex counts every record handled, skipped ones included, and drives progress
                // and batch commits. TKIndex is the 1-based position compared with each appendix
                // row's STT.
                int NSIndex = 0, TKIndex = 1;
                foreach (var ns in dsConverted.Keys)
                {
                    NSIndex++;
                    updateAction(string.Format("Đã kiểm tra {0}/{1} hồ sơ tham gia", NSIndex, dsConverted.Count));

                    // Null fields become empty strings so that the ToLower calls in the duplicate
                    // match below cannot throw. CMND is handled inline with ?? instead.
                    if (ns.HoTen == null)
                        ns.HoTen = string.Empty;

                    if (ns.NgaySinh == null)
                        ns.NgaySinh = string.Empty;

                    if (ns.MasoJALRERO == null)
                        ns.MasoJALRERO = string.Empty;

                    // This query is deferred: it runs again each time it is enumerated, against
                    // the current contents of lstFromDatabase. The Excel values are lowercased
                    // before they are compared with the loaded records.
                    var lstFromExcelBeforeAddingToDatabase = lstFromDatabase.Where(p => p.HoTen == ns.HoTen.ToLower() && p.MasoJALRERO == ns.MasoJALRERO.ToLower()
                    && p.CMND == (ns.CMND ?? string.Empty).ToLower() && p.NgaySinh == ns.NgaySinh.ToLower());

                    if (lstFromExcelBeforeAddingToDatabase.Count() > 0)
                    {
                        confirmOverrideAction(ns);
                        // The record goes ahead as an override only when ResultNotify equals 6
                        // after the callback returns. Any other value skips it, and TKIndex still
                        // advances so the appendix positions stay aligned.
                        if (ResultNotify != 6)
                        {
                            skipItem++;
                            TKIndex++;
                            continue;
                        }
                        else
                            overrideItem++;
                    }
                    //Chuẩn hóa dữ liệu theo 432
                    ns.Matinh_HK = convertHC(ns.Matinh_HK);
                    ns.Matinh_KS = convertHC(ns.Matinh_KS);
                    ns.Matinh_NN = convertHC(ns.Matinh_NN);

                    // District lookups use the province codes that were just converted, and the
                    // commune lookups below use the converted districts, so these three groups
                    // must stay in this order.
                    ns.Mahuyen_HK = GetLocId(ns.Matinh_HK, ns.Mahuyen_HK);
                    ns.Mahuyen_KS = GetLocId(ns.Matinh_KS, ns.Mahuyen_KS);
                    ns.Mahuyen_NN = GetLocId(ns.Matinh_NN, ns.Mahuyen_NN);

                    ns.Maxa_HK = GetLocId(ns.Matinh_HK, ns.Mahuyen_HK, ns.Maxa_HK);
                    ns.Maxa_KS = GetLocId(ns.Matinh_KS, ns.Mahuyen_KS, ns.Maxa_KS);
                    ns.Maxa_NN = GetLocId(ns.Matinh_NN, ns.Mahuyen_NN, ns.Maxa_NN);

                    try
                    {

                        #region Phòng ban
                        //Lấy tên thống nhất của đơn vị
                        if (string.IsNullOrEmpty(phongBanTrucThuoc))
                        {
                            // Expects exactly one top-level department for the organization, with
                            // parent_id "0". It becomes the default department and the parent of
                            // any department created here.
                            var nodeIdTopParent = InsPhongBan595Service.Query.SingleOrDefault(p => p.to_chuc_id == to_chuc_id && p.parent_id == "0").ID;
                            var tenPhongBanChuanHoa = (ns.MaPhongBan ?? string.Empty).ToLower().Trim();

                            if (string.IsNullOrEmpty(tenPhongBanChuanHoa))
                            {
                                ns.MaPhongBan = nodeIdTopParent;
                            }
                            else
                            {
                                // Department names are compared lowercased and trimmed, so " Kế
                                // Toán" and "kế toán" match. SingleOrDefault throws if two
                                // departments normalize to the same name.
                                var phongBanTrungTen = InsPhongBan595Service.Query.SingleOrDefault(p => p.to_chuc_id == to_chuc_id && p.ten.ToLower().Trim() == tenPhongBanChuanHoa);
                                if (phongBanTrungTen != null)
                                {
                                    ns.MaPhongBan = phongBanTrungTen.ID;
                                }
                                else
                                {
                                    // The new department uses one GUID as its ID, ma and
                                    // phong_ban_id, and is placed under the top-level node.
                                    var id_unit = Guid.NewGuid().ToString();
                                    var donViMoi = new nsPhongBan595()
                                    {
                                        ID = id_unit,
                                        ma = id_unit,
                                        phong_ban_id = id_unit,
                                        amnd_date = DateTime.Now,
                                        amnd_state = "0",
                                        amnd_officer = amnd_officer,
                                        amnd_type = "1",
                                        to_chuc_id = to_chuc_id,
                                        ten = ns.MaPhongBan.Trim(),
                                        parent_id = nodeIdTopParent
                                    };
                                    InsPhongBan595Service.CreateNew(donViMoi);
                                    ns.MaPhongBan = id_unit;
                                }
                            }

                        }
                        else
                        {
                            // When a department is given by the caller, it replaces the department
                            // from every row.
                            ns.MaPhongBan = phongBanTrucThuoc;
                        }
                        #endregion

                        if (lstFromExcelBeforeAddingToDatabase.Count() > 0)
                        {
                            //Delete old and add new.
                            foreach (var item in lstFromExcelBeforeAddingToDatabase.ToList())
                            {
                                // Deletes both the main record and its sync copy by the stored ID.
                                dsInsLaoDongService.Delete(dsInsLaoDongService.Getbykey(item.ID));
                                InsLaoDongSynService.Xoa(item.ID);
                                var itemTemp = lstFromDatabase.FirstOrDefault(p => p.HoTen == item.HoTen && p.MasoJALRERO == item.MasoJALRERO
                                    && p.CMND == item.CMND && p.NgaySinh == item.NgaySinh);
                                if (itemTemp != null)
                                {
                                    lstFromDatabase.Remove(itemTemp);
                                }
                            }

                        }


                        dsInsLaoDongService.CreateNew(ns);
                        // Adding the new record to the in-memory list means a later row in the
                        // same file with the same four fields is also treated as a duplicate.
                        lstFromDatabase.Add(ns);
                        InsLaoDongSynService.TaoMoi(ConvertProcess.ConvertOneParent<nsLaoDong, nsLaoDongSyn>(ns));
                        // The process record paired with this worker in dsConverted gets today's
                        // date as its start date.
                        var ngunhapvaotinh = dsConverted[ns];
                        ngunhapvaotinh.NgayBatDau = DateTime.Now;
                        dsInsQuaTrinhDong595Service.CreateNew(ngunhapvaotinh);
                        // Commits every 100 records and opens a new transaction. For 250 records
                        // this commits at 100 and 200, and the final commit after the loop covers
                        // the remaining 50. Skipped records count toward the 100.
                        if (NSIndex % 100 == 0)
                        {
                            dsInsLaoDongService.CommitTran(databaseObject);
                            databaseObject = dsInsLaoDongService.BeginTran();
                            successItem = NSIndex;
                        }
                    }
                    catch (Exception e)
                    {
                        LogFile.LogExceptionToFile(e, LogFileType.Importing, "");
                        // Rolls back only the current, uncommitted batch. The rethrow ends the
                        // loop, and the outer catch then returns false.
                        dsInsLaoDongService.RolbackTran(databaseObject);
                        databaseObject = dsInsLaoDongService.BeginTran();
                        throw;
                    }

                    if (dt_Mapping != null)
                    {
                        // Every appendix row is converted for each record, and only rows whose STT
                        // equals this record's position are stored. The appendix (phụ lục) is
                        // created once per worker, and each matching row adds a member in its own
                        // transaction, separate from the batch transaction.
                        foreach (DataRow dr in dt_Mapping.Rows)
                        {
                            var m = dr.CreateItemFromRow_ColumnToPropertyInfo<PhuLuc_TK1TS_Model>(mappingDic, null);
                            if (m.STT == TKIndex)
                            {
                                var pl = tk1ts_phulucService.GetByIDLaoDong(ns.ID);
                                var tv = ConvertProcess.ConvertOneParent<PhuLuc_TK1TS_Model, TK1TS_ThanhVien_595>(m);
                                var mphulu = tk1ts_phulucService.BeginTran();
                                if (pl == null)
                                {
                                    pl = ConvertProcess.ConvertOneParent<PhuLuc_TK1TS_Model, TK1TS_PhuLuc_595>(m);
                                    pl.ID = Guid.NewGuid();
                                    pl.ID_LaoDong_595 = ns.ID;
                                    tk1ts_phulucService.CreateNew(pl);
                                }
                                tv.ID = Guid.NewGuid();
                                tv.ID_LaoDong_595 = ns.ID;
                                tv.ID_PhuLuc_595 = pl.ID;
                                tv.NguoiThamGia = m.IS_NTG;
                                tk1ts_thanhvienService.CreateNew(tv);
                                tk1ts_phulucService.CommitTran(mphulu);

                            }


                        }
                    }
                    TKIndex++;
                }

                try
                {
                    // Commits the records since the last batch. If this fails, only those records
                    // are rolled back, earlier batches stay saved, and successItem keeps the last
                    // committed count.
                    dsInsLaoDongService.CommitTran(databaseObject);
                    successItem = NSIndex;
                }
                catch (Exception e)
                {
                    LogFile.LogExceptionToFile(e, LogFileType.Importing, "");
                    dsInsLaoDongService.RolbackTran(databaseObject);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Catches a missing mapping file, rethrown batch errors and any other failure. The
                // out counters keep the values they had reached.
                LogFile.LogExceptionToFile(e, LogFileType.Importing, "");
                return false;
            }
        }

        /// <summary>
        /// Reads a JSON array of MappingItem595 and keys it by Key. Duplicate keys make
        /// ToDictionary throw.
        /// </summary>
        public static Dictionary<string, MappingItem595> GetMappingFromFile(string filePath)
        {
            var fileContent = File.ReadAllText(filePath);
            var javaScriptSerializer = new JavaScriptSerializer();
            var mappingObject = javaScriptSerializer.Deserialize<List<MappingItem595>>(fileContent);
            return mappingObject.ToDictionary(p => p.Key);
        }
    }
}
