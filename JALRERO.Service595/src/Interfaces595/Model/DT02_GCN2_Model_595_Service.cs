/*
 * Binds one declaration batch (dot_ke_khai) to an ItkGCN2_NoiDung_595Service and implements the
 * BaseModel operations on its GCN2 content: load, save, delete, check, and export to XML and Word.
 * Update keeps a single content record per batch, fetched by batch ID, then either updated in
 * place or created. LoadData fills the gender text, and both exports read their rows through it.
 * Most methods parse dot_ke_khai.ID with new Guid, so a null batch ID throws ArgumentNullException
 * and a malformed one throws FormatException. The batch is set through the second constructor.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using JALRERO.Core595;
using JALRERO.Core595.Domain.GCN2;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Service595;
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using JALRERO.Interfaces595;
using FX.Core;
using System.Xml.Serialization;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
	public class DT02_GCN2_Model_595_Service : BaseModel
    {
        public DT02_GCN2_Model_595_Service()
        {
            // Resolved once from the IoC container; every method, including the begin, commit and
            // rollback calls, goes through this instance.
            _serviceGCN2 = FX.Core.IoC.Resolve<ItkGCN2_NoiDung_595Service>();
        }

        /// <summary>
        /// Chains to this() so the service is resolved before the batch is stored.
        /// </summary>
        public DT02_GCN2_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }


        private ItkGCN2_NoiDung_595Service _serviceGCN2;

        /// <summary>
        /// Xóa dữ liệu
        /// </summary>
        /// <param name="dsId"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // Only the list under key 0 is deleted, and DeleteByListID's result is returned as is;
            // lists under other keys are ignored, and with no key 0 the result is true.
            if (dsId.ContainsKey(0))
            {
                return _serviceGCN2.DeleteByListID(dsId[0]);
            }
            return true;
        }

        /// <summary>
        /// Tải thông tin chi tiết của tờ khai
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object LoadInfo()
        {
            var id = new Guid(dot_ke_khai.ID);
            // Returns the batch's single content record, or null when none exists, which Update
            // relies on.
            return _serviceGCN2.GetInfoByDotID(id, 0, 0);
        }

        ///<summary>Xóa dữ liệu theo mã đơn vị và mã đợt kê khai</summary>
        /// <param name=idDonVi>Mã đơn vị</param>
        /// <param name = transaction>Giao dich</param>
        /// <return>true/false</return>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            var idDotKeKhai = new Guid(dot_ke_khai.ID);
            // The transaction argument is not used; the method opens its own. The Guid parse above
            // sits outside the try, so a bad batch ID throws to the caller instead of returning
            // false.
            var Transaction = _serviceGCN2.BeginTran();
            try
            {
                _serviceGCN2.DeleteByDotID(idDotKeKhai, idDonVi);
                _serviceGCN2.CommitTran(Transaction);
                return true;
            }
            catch (Exception ex)
            {
                // On any failure the delete is rolled back and logged, and false is returned
                // rather than rethrowing.
                _serviceGCN2.RolbackTran(Transaction);
                LogFile.LogExceptionToFile(ex);
                return false;
            }

        }

        /// <summary>
        /// Chức năng cập nhật
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            var status = ESave.None;
            var result = true;
            // The Guid parse and the cast below are inside the try, so a bad batch ID or an info
            // of the wrong type ends in rollback and ESave.Error.
            var modelTran = _serviceGCN2.BeginTran();
            try
            {

                // Works on a clone, so the caller's info object is not changed by the copy below.
                var data = ((GCN2_NoiDung_595)info).CloneObject();
                var idDotKeKhai = new Guid(dot_ke_khai.ID);
                var addNew = false;
                var model = _serviceGCN2.GetInfoByDotID(idDotKeKhai, 0, 0);
                if (model == null)
                {
                    addNew = true;
                    model = new GCN2_NoiDung_595();
                }
                // Copies every field except ID and dot_ke_khai_id, so an existing record keeps its
                // keys.
                ConvertProcess.ConvertOneParent(data, model, new[] {"ID", "dot_ke_khai_id" });
                if (addNew)
                {
                    // A new record gets a fresh ID and is linked to the current batch before it is
                    // inserted.
                    model.ID = Guid.NewGuid();
                    model.dot_ke_khai_id = idDotKeKhai;
                    _serviceGCN2.CreateNew(model);

                }
                else
                {
                    _serviceGCN2.Update(model);
                }
                _serviceGCN2.CommitTran(modelTran);
                status = ESave.Success;
            }
            catch (Exception ex)
            {
                _serviceGCN2.RolbackTran(modelTran);
                LogFile.LogExceptionToFile(ex);
                status = ESave.Error;
                result = false;
            }
            // The message is the description of Success or Error, matching the returned flag.
            message = status.GetDescription();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ExportXML(string path)
        {
            var listTable = (List<GCN2_NoiDung_595>)this.LoadData("", false);
            var gcn2 = new GCN2();
            gcn2.Cky = "";
            gcn2.NoiDung = new NoiDung();
            gcn2.NoiDung.ChungTu = new List<ChungTu>();
            
            // Maps each loaded row into one ChungTu; the empty array excludes no properties.
            ConvertProcess.ConvertParent(listTable, gcn2.NoiDung.ChungTu, new string[0]);
            // For example, path "C:\Out" gives "C:\Out\5180.XML". The separator is added here, so
            // a path that ends in a backslash gets a doubled one.
            var pathXML = path + "\\5180.XML";
            GenerateXML.WriteFile(gcn2, pathXML);

            return pathXML;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // An ID that passes IsNull falls back to the current batch. The exports rely on this
            // by passing "".
            var idDotKeKhai = new Guid(dotKeKhai_ID.IsNull() ? dot_ke_khai.ID : dotKeKhai_ID);
            var data = _serviceGCN2.GetDataByDotID(idDotKeKhai, 0, int.MaxValue, "");
            foreach (var item in data)
            {
                // Rows without a gender keep their TenGioiTinh. Value 1 becomes "Nam", and any
                // other value, for example 0 or 2, becomes "Nữ". The rows are changed in place.
                if (!item.GioiTinh.HasValue)
                    continue;
                var gioiTinh = (item.GioiTinh.Value == 1 ? "Nam" : "Nữ");
                item.TenGioiTinh = gioiTinh;
            }
            return data;
        }

        ///<summary>Kiểm tra đã tồn tại dữ liệu hay chưa</summary>
        /// <param name=maQuyTrinh>Mã quy trình</param>
        /// <param name=maToKhai>Mã tờ khai hoặc mã phụ lục</param>
        /// <param name=toChucId>Mã tổ chức</param>
        /// <return>true/false</return>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            var idDotKeKhai = new Guid(dot_ke_khai.ID);
            return _serviceGCN2.HasData(idDotKeKhai, maQuyTrinh, maToKhai, toChucId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetXSDFilePath()
        {
            var appDomain = AppDomain.CurrentDomain;
            // RelativeSearchPath is used when set, otherwise BaseDirectory. The text is appended
            // with no separator, giving "<base>XSD\5180\5180.xsd" only if the base ends in one.
            var path = appDomain.RelativeSearchPath ?? appDomain.BaseDirectory;
            return path + String.Format("XSD\\{0}\\{1}.xsd", "5180", "5180");
        }

        ///<summary>Thuật toán in excel</summary>
        /// <param name=path>Đường dẫn lưu file</param>
        /// <param name=pathBarCode>Đường dẫn mã vạch</param>
        /// <param name=pathChuKy>Đường dẫn mã ký</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            var name = path + "\\JALRERO_Giay_CN_Nghi_Viec.docx";

            var listTable = (List<GCN2_NoiDung_595>)LoadData("", false);

            var exportWord = new InforExportWord();
            exportWord.TenCQBHXH = tenCQBHXH;
            // The signature and barcode images are optional; a FileInfo is built only when a path
            // is given, otherwise null.
            exportWord.ChuKy = pathChuKy.IsNotNull() ? new FileInfo(pathChuKy) : null;
            exportWord.BarCode = pathBarCode.IsNotNull() ? new FileInfo(pathBarCode) : null;

            // Unpadded date parts; for example, 5 March gives "5" and "3".
            exportWord.Ngay = DateTime.Now.Day.ToString();
            exportWord.Thang = DateTime.Now.Month.ToString();
            exportWord.Nam = DateTime.Now.Year.ToString();

            var exportWordService = new OpenXMLGenerateWord();
            // Uses the same "5180" code as the XML file name and the XSD path; the returned name
            // is the document written.
            exportWordService.ExportWord(name, "5180", exportWord, listTable);
            return name;
        }
    }
}
