/*
 * Builds the D05 worker grid for a declaration batch. It reads the batch's D05 worker rows and TK1
 * worker rows and merges each pair on ID_LaoDong_595 into one D05TS_LaoDong_595_Model. The
 * person-conversion, appendix and Excel-import helpers all cast the object they receive to that
 * model or to a list of it, so any other type throws InvalidCastException. Every batch lookup
 * parses dot_ke_khai.ID, so dot_ke_khai must be set first. The Reading event and
 * excelWrite_Reading relay Excel read notifications through the shared writeExcelHandler field.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using JALRERO.Frm.Utils;
using JALRERO.Service595;
using JALRERO.Utils;
using JALRERO.Core595;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain.TK1_TS;
using D05_TS_Domain = JALRERO.Core595.Domain.D05_TS;
using JALRERO.Core595.Domain.D05_TS;

namespace JALRERO.Interfaces595.Model
{
    public partial class D05TS_Model_595_Service : BaseModel
    {
        public override object LoadData(string dotKeKhai_ID, Boolean loadPhuLuc = false)
        {
            D05TS_LaoDong_595_Model item;
            // An empty dotKeKhai_ID means the current batch. Any other value must be the Guid
            // string of a source batch, otherwise the Guid constructor throws FormatException.
            Guid dotID = new Guid(String.IsNullOrEmpty(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);
            // Offset 0 with page size int.MaxValue fetches every row of the batch in one call.
            List<D05_TS_Domain.D05TS_LaoDong_595> listData = modelD05LaoDong.GetDataByDotID(dotID, 0, int.MaxValue, "");
            TK1TS_LaoDong_595 TK1TS = null;
            List<TK1TS_LaoDong_595> list = serviceLaoDong.GetDataByDotID(dotID, 0, int.MaxValue, "");

            List<D05TS_LaoDong_595_Model> retVal = new List<D05TS_LaoDong_595_Model>();
            Int32 stt = 1;
            foreach (var row in listData)
            {
                item = new D05TS_LaoDong_595_Model();
                ConvertProcess.ConvertOneParent(row, item, new string[] { maPropertyDefault.NameProperty(x => x.ID) });
                item.ID = row.ID;

                // SingleOrDefault gives null when the worker has no TK1 row, and throws
                // InvalidOperationException when the batch holds two TK1 rows for one worker. The
                // TK1 fields copied next overlay those taken from the D05 row, with ID left out of
                // the copy.
                TK1TS = list.SingleOrDefault(x => x.ID_LaoDong_595 == row.ID_LaoDong_595);
                ConvertProcess.ConvertOneParent(TK1TS, item, new string[] { maPropertyDefault.NameProperty(x => x.ID) });
                Add_NhanSu_Select(row.ID_LaoDong_595);

                if (TK1TS != null)
                {
                    item.IDTk1 = TK1TS.ID;
                    GetNsLaoDongModelByObject(item);
                }

                // Loading from another batch gives the row three fresh Guids. Update then finds no
                // stored D05 row by IDD05 and inserts new D05 and TK1 rows instead of overwriting
                // the source batch.
                if (!String.IsNullOrEmpty(dotKeKhai_ID))
                {
                    item.IDTk1 = Guid.NewGuid();
                    item.ID = Guid.NewGuid();
                    item.IDD05 = Guid.NewGuid();
                }
                else
                {
                    // For the current batch the stored keys are kept: ID and IDD05 both carry the
                    // D05 row ID, and IDTk1 carries the TK1 row ID. Update and GetID_ByGetPhuLuc
                    // use these to find the existing rows.
                    if (TK1TS != null)
                        item.IDTk1 = TK1TS.ID;
                    item.ID = row.ID;
                    item.IDD05 = row.ID;
                }
                item.ID_LaoDong_595 = row.ID_LaoDong_595;
                // STT numbers the rows 1, 2, 3 in the order the D05 rows were returned.
                item.STT = stt;
                retVal.Add(item);
                stt++;
            }
            return retVal;
        }

        public override object LoadInfo()
        {
            var dotID = new Guid(dot_ke_khai.ID);
            // When no info row is stored, a blank one tied to the batch is returned. Its ID stays
            // empty until UpdateInfo creates the row.
            D05TS_ThongTinKhac_595 item = modelThongTinKhac.GetInfoByDotID(dotID, 0, 0);
            if (item == null)
                item = new D05TS_ThongTinKhac_595()
                {
                    dot_ke_khai_id = dotID
                };
            return item;
        }

        public override object ConvertNhanSu(List<NsLaoDongModel> list)
        {
            List<D05TS_LaoDong_595_Model> retVal = new List<D05TS_LaoDong_595_Model>();
            foreach (var item in list)
            {
                D05TS_LaoDong_595_Model ketqua = new D05TS_LaoDong_595_Model();
                ConvertNhanSu(item, ketqua);
                // Set after the conversion, so the link to the person record is the person's ID
                // whatever the conversion copied.
                ketqua.ID_LaoDong_595 = item.ID;
                retVal.Add(ketqua);
            }
            return retVal;
        }

        public override object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
        {
            D05TS_LaoDong_595_Model lt = (D05TS_LaoDong_595_Model)item;
            ConvertProcess.ConvertOneParent(nsLaoDongModel, lt, false, false, new string[0]);
            return lt;
        }

        public override object AddPhuLucNhanSu(TK1TS_PhuLuc_595_Model tk1TsPhuLuc595Model, object item)
        {
            D05TS_LaoDong_595_Model ketqua = (D05TS_LaoDong_595_Model)item;
            // The list is cleared first, so a row holds at most one appendix, and a null model
            // just empties it. Update only saves FirstOrDefault of this list.
            ketqua.ListTK1TS_PhuLuc_595.Clear();
            if (tk1TsPhuLuc595Model != null)
            {
                ketqua.ListTK1TS_PhuLuc_595.Add(tk1TsPhuLuc595Model);
            }
            return ketqua;
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            var dotID = new Guid(dot_ke_khai.ID);
            return modelD05LaoDong.HasData(dotID, maQuyTrinh, maToKhai, toChucId);
        }

        public override string GetXSDFilePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory + @"\Components\dmhc\DMHC.xsd";
        }

        public override Guid GetID_ByGetPhuLuc(object Object)
        {
            D05TS_LaoDong_595_Model row = (D05TS_LaoDong_595_Model)Object;
            // Guid.Empty signals that the appendix is already on the row. Otherwise the TK1 row ID
            // is returned as the key to fetch it by.
            if (row.ListTK1TS_PhuLuc_595.Count > 0)
                return Guid.Empty;
            else
                return row.IDTk1;
        }

        #region ImportExcel
        public override object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, NsLaoDongModel> list)
        {
            List<D05TS_LaoDong_595_Model> rs = new List<D05TS_LaoDong_595_Model>();
            // Works on a clone, so the caller's grid list is left unchanged.
            List<D05TS_LaoDong_595_Model> existsItem = ObjectUtil.CloneObject((List<D05TS_LaoDong_595_Model>)dataGrid);
            rs.AddRange((List<D05TS_LaoDong_595_Model>)SetNhanSu(list));
            if (dataGrid != null && dataGrid is List<D05TS_LaoDong_595_Model> && ((List<D05TS_LaoDong_595_Model>)dataGrid).Count > 0)
            {
                // Existing rows are kept only if they are not linked to a person (empty
                // ID_LaoDong_595), and they go after the imported ones. Linked rows are replaced
                // by the rows SetNhanSu builds from the dictionary.
                existsItem = existsItem.Where(x => x.ID_LaoDong_595 == Guid.Empty).ToList();
                rs.AddRange(existsItem);
            }
            return rs;
        }

        public event Action<object, WriteExcelEventArgs> Reading
        {
            add { writeExcelHandler += value; }
            remove { writeExcelHandler -= value; }
        }

        /// <summary>
        /// Forwards only when the payload is a list and a handler is attached. The sender is this
        /// instance and the new args object carries the same Objects.
        /// </summary>
        public void excelWrite_Reading(object arg1, WriteExcelEventArgs arg2)
        {
            if (!maJALRERO_Common.IsList(arg2.Objects))
                return;
            if (writeExcelHandler == null)
                return;
            writeExcelHandler(this, new WriteExcelEventArgs() { Objects = arg2.Objects });
        }
        #endregion

    }
}
