/*
 * Keeps one TK3-TS content record per declaration period and moves it between the database, an XML
 * file, a Word document and an imported dossier. Every method keys on dot_ke_khai.ID, which the
 * second constructor sets after chaining to the constructor that resolves the content service.
 * Update and DeleteAll open and commit their own transaction on that service, while Delete and the
 * loaders call it directly. ImportXML runs the other way: it unpacks the embedded TK3TS form from
 * a dossier through BaseModel helpers and returns a grid list, queuing the replaced rows' IDs in
 * IdDelete.
 */
using LORSANIA.Data;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK3_TS;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Enum;
using JALRERO.Service595;
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using NHibernate.Linq;
using Ionic.Zip;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using DataObject;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class TK3TS_Model_595_Service : BaseModel
    {
        public TK3TS_Model_595_Service()
        {
            // The service must be resolved here, since every other method calls it; the period
            // constructor reaches this line through this().
            _itkTK3TS_NoiDung_595Service = FX.Core.IoC.Resolve<ItkTK3TS_NoiDung_595Service>();
        }

        public TK3TS_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        ItkTK3TS_NoiDung_595Service _itkTK3TS_NoiDung_595Service;
        /// <summary>
        /// Upserts the period's single record from info, with only info and the current period
        /// read.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            ESave result = ESave.SaveSuccess;
            bool resultOK = true;
            var lanTran = _itkTK3TS_NoiDung_595Service.BeginTran();
            try
            {
                var _info_clone = ObjectUtil.CloneObject((TK3TS_NoiDung_595)info);
                Guid dotID = new Guid(dot_ke_khai.ID);
                bool isNew = false;
                // A null lookup means the period has no record yet, so a new one is created.
                var _item = _itkTK3TS_NoiDung_595Service.GetInfoByDotID(dotID);
                if (_item == null)
                {
                    isNew = true;
                    _item = new TK3TS_NoiDung_595();
                }
                // Copying every property except dot_ke_khai_id and ID keeps an existing record's
                // keys, so the update branch needs no restore step.
                ConvertProcess.ConvertOneParent(_info_clone, _item, nameof(_info_clone.dot_ke_khai_id), nameof(_info_clone.ID));
                if (isNew)
                {
                    // Only a new record receives a fresh Guid and the current period ID.
                    _item.ID = Guid.NewGuid();
                    _item.dot_ke_khai_id = dotID;
                    _itkTK3TS_NoiDung_595Service.CreateNew(_item);
                }
                else
                {
                    _itkTK3TS_NoiDung_595Service.Update(_item);
                }
                _itkTK3TS_NoiDung_595Service.CommitTran(lanTran);
                result = ESave.SaveSuccess;
            }
            catch (Exception ex)
            {
                // On any failure the transaction is rolled back, the error is logged, and message
                // carries the SaveError description.
                _itkTK3TS_NoiDung_595Service.RolbackTran(lanTran);
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                result = ESave.SaveError;
                resultOK = false;
            }
            message = EnumHelper.GetDescription(result);
            return resultOK;
        }

        public override object LoadInfo()
        {
            Guid ID = new Guid(dot_ke_khai.ID);
            return _itkTK3TS_NoiDung_595Service.GetInfoByDotID(ID);
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // Deletes only the IDs queued under the TK3TS_NoiDung key; without that key it reports
            // success and deletes nothing.
            return dsId.ContainsKey((int)EnumDeleteTreeList.TK3TS_NoiDung) ? _itkTK3TS_NoiDung_595Service.DeleteByListID(dsId[(int)EnumDeleteTreeList.TK3TS_NoiDung]) : true;
        }

        /// <summary>
        /// Removes every record of the current period for the given unit inside its own
        /// transaction; an exception is logged and returned as false.
        /// </summary>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid dotID = new Guid(dot_ke_khai.ID);
            var lanTran = _itkTK3TS_NoiDung_595Service.BeginTran();
            try
            {
                string don_vi_id = idDonVi;
                _itkTK3TS_NoiDung_595Service.DeleteByDotID(dotID, don_vi_id);
                _itkTK3TS_NoiDung_595Service.CommitTran(lanTran);
                return true;
            }
            catch (Exception ex)
            {
                _itkTK3TS_NoiDung_595Service.RolbackTran(lanTran);
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                return false;
            }

        }

        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            return null;
        }

        public override string ExportXML(string path)
        {
            // Exports the single stored record. path is joined directly to the file name, so it
            // must already end in a separator.
            var itemInfo = (TK3TS_NoiDung_595)(this.LoadInfo());
            TK3TS tk = new TK3TS();
            tk.Cky = "";
            tk.NoiDung = new NoiDung();
            // Copies the record's properties into the NoiDung part of the TK3TS document, with Cky
            // left empty.
            ConvertProcess.ConvertOneParent<TK3TS_NoiDung_595, NoiDung>(itemInfo, tk.NoiDung);
            string pathDotKeKhai = path + "TK_3-TS.xml";
            GenerateXML.WriteFile(tk, pathDotKeKhai);
            return pathDotKeKhai;
        }

        public override bool Hasdata(String maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid id = new Guid(this.dot_ke_khai.ID);
            return this._itkTK3TS_NoiDung_595Service.HasData(id, maQuyTrinh, maToKhai, toChucId);
        }

        public override string GetXSDFilePath()
        {
            var appDomain = AppDomain.CurrentDomain;
            // Resolves to SignService/xsd/TK3-TS-Mau-595-TKS.XSD under the app folder, preferring
            // RelativeSearchPath when it is set.
            return (appDomain.RelativeSearchPath ?? appDomain.BaseDirectory) + string.Format("SignService/{0}/{1}", "xsd", "TK3-TS-Mau-595-TKS.XSD");
        }

        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {

            // As with ExportXML, path must end in a separator.
            string pathSave = path + "TK3TS.docx";
            InforExportWord inforExportWord = new InforExportWord()
            {
                TenCQBHXH = tenCQBHXH,
                ChuKy = pathChuKy.IsNotNull() ? new FileInfo(pathChuKy) : null,
                BarCode = pathBarCode.IsNotNull() ? new FileInfo(pathBarCode) : null,
                Ngay = DateTime.Now.Day.ToString(),
                Thang = DateTime.Now.Month.ToString(),
                Nam = DateTime.Now.Year.ToString()
            };
            var item = (TK3TS_NoiDung_595)LoadInfo();
            // The single record is wrapped in a one-element list for the Word generator, which
            // fills the Mau595.docx template.
            new OpenXMLGenerateWord().ExportWord(pathSave, "Mau595.docx", inforExportWord, new List<TK3TS_NoiDung_595>() { item });
            return pathSave;
        }

        /// <summary>
        /// Returns a new grid list with the imported record appended. With add_new false, the IDs
        /// of the current rows are queued for deletion and the list is emptied first, so the result
        /// holds only the import. Any exception is logged and the method returns null.
        /// </summary>
        public override object ImportXML(string fileName, object dataGrid, bool add_new)
        {
            try
            {
                // A null grid starts from an empty list.
                List<TK3TS_NoiDung_595> dataGridView = dataGrid != null ? ((List<TK3TS_NoiDung_595>)dataGrid).CloneObject() : new List<TK3TS_NoiDung_595>();
                if (!add_new)
                {
                    AddDictoryDelete(dataGridView.Select(at => at.ID).ToList(), (int)EnumDeleteTreeList.TK3TS_NoiDung);
                    dataGridView.Clear();
                }
                List<FileToKhai> fileToKhais = this.ImportFileXMLConvert(fileName);
                // Picks the TK3TS form out of the dossier's embedded files. If none matches, tk is
                // null and an empty record is still appended.
                TK3TS tk = this.GetDataToKhai<TK3TS>(fileToKhais);
                var item = new TK3TS_NoiDung_595();
                if (tk != null)
                {
                    // Passing false as the third argument of ConvertOneParent is what maps the
                    // parsed NoiDung section into the new record.
                    ConvertProcess.ConvertOneParent<NoiDung, TK3TS_NoiDung_595>(tk.NoiDung, item, false);
                }
                dataGridView.Add(item);
                return dataGridView;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
            }
            return null;
        }
    }
}
