/*
 * Loads the stored rows of a declaration period into grid models and rebuilds grid rows from an
 * imported M01BHSB XML declaration. Both paths map domain objects onto M01BHSB_595_Model through
 * ConvertProcess. Import also returns the declaration's other-info block alongside the rows.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace JALRERO.Service595.Model
{
    public partial class M01BHSB_Model_595_Service : BaseModel
    {
        /// <summary>
        /// With an empty dotKeKhai_ID the current period is read and database IDs are kept, so
        /// saves update those rows. With another period's ID each row gets a fresh Guid, so the
        /// copied rows are saved as new ones.
        /// </summary>
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            var data = new List<M01BHSB_595_Model>();

            M01BHSB_595_Model model = null;
            var id = Guid.Parse(string.IsNullOrEmpty(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);

            // Requests rows from index 0 up to int.MaxValue, which fetches the whole period in one
            // call.
            var data_db = ItkM01BHSB_595Service.GetDataByDotID(id, 0, int.MaxValue, "");

            int stt = 1;
            string ID_Cu = "";
            string LaoDong_ID_cu = "";
            foreach (var item_db in data_db)
            {
                model = new M01BHSB_595_Model();
                //gan cac gia tri tu db vao tung object cua model. Ko nao set bat buoc phai lam, ma phai convert ... :(
                ConvertProcess.ConvertOneParent(item_db, model, new string[] { maPropertyDefault.NameProperty(x => x.ID) });
                if (string.IsNullOrEmpty(dotKeKhai_ID))
                    model.ID = item_db.ID;
                else
                    model.ID = Guid.NewGuid();

                // STT counts from 1 in the order the service returns the rows.
                model.STT = stt;
                // Guid.Parse throws if the row's ID_LaoDong is empty or not a valid GUID, which
                // aborts the whole load.
                model.ID_LaoDong_595 = Guid.Parse(model.ID_LaoDong);

                data.Add(model);

                if (ID_Cu == item_db.ID.ToString() || LaoDong_ID_cu == item_db.LaoDong_ID)
                {
                    ID_Cu = item_db.ID.ToString();
                    LaoDong_ID_cu = item_db.LaoDong_ID;
                }

                stt++;
            }
            return data;
        }

        /// <summary>
        /// Returns a two-item list, the other-info object first and the rows second, or null when
        /// anything throws (the exception is logged). If no declaration is found, it returns an
        /// empty info object with the existing rows.
        /// </summary>
        public override object ImportXML(string fileName, object dataGrid, bool add_new)
        {
            try
            {
                List<object> obj = new List<object>();
                List<M01BHSB_595_Model> data = (dataGrid == null ?
                                            new List<M01BHSB_595_Model>() :
                                            ((List<M01BHSB_595_Model>)dataGrid).CloneObject<List<M01BHSB_595_Model>>());
                // In replace mode the old rows' IDs are queued for deletion before the clone is
                // emptied.
                if (!add_new)
                {
                    AddDictoryDelete(data.Select(i => i.ID).ToList(), 0);
                    data.Clear();
                }

                List<FileToKhai> filesName = ImportFileXMLConvert(fileName);
                object data_tk = GetDataToKhai<M01BHSB>(filesName);
                List<M01BHSB_595_Model> data1 = new List<M01BHSB_595_Model>();
                var tt_khac = new M01BHSB_ThongTinKhac_595();
                if (data_tk != null)
                {
                    var data_tk1ts = (M01BHSB)data_tk;
                    ConvertProcess.ConvertOneParent<ThongTinKhac, M01BHSB_ThongTinKhac_595>(data_tk1ts.ThongTinKhac, tt_khac);

                    // Groups are appended as sickness, maternity, recovery, then the same three
                    // adjustment groups, so the grid order follows this sequence.
                    List<M01BHSB_595_Model> plts_om = ConvertProcess.ConvertParent<M01BHSB_LaoDong_CheDoOmDau, M01BHSB_595_Model>
                        (data_tk1ts.NoiDung.PhatSinh.CheDoOmDau.LaoDong, new List<M01BHSB_595_Model>());
                    data1.AddRange(plts_om);

                    List<M01BHSB_595_Model> plts_ts = ConvertProcess.ConvertParent<M01BHSB_LaoDong_CheDoThaiSan, M01BHSB_595_Model>
                        (data_tk1ts.NoiDung.PhatSinh.CheDoThaiSan.LaoDong, new List<M01BHSB_595_Model>());
                    data1.AddRange(plts_ts);

                    List<M01BHSB_595_Model> plts_losscds =
                        ConvertProcess.ConvertParent<M01BHSB_LaoDong_CheDoDuongSuc, M01BHSB_595_Model>
                            (data_tk1ts.NoiDung.PhatSinh.CheDoDuongSuc.LaoDong, new List<M01BHSB_595_Model>());
                    data1.AddRange(plts_losscds);

                    List<M01BHSB_595_Model> plts_om_ref_dc = ConvertProcess.ConvertParent<M01BHSB_LaoDong_CheDoOmDau_DieuChinh, M01BHSB_595_Model>
                    (data_tk1ts.NoiDung.DieuChinh.CheDoOmDau.LaoDong, new List<M01BHSB_595_Model>());
                    data1.AddRange(plts_om_ref_dc);

                    List<M01BHSB_595_Model> plts_ts_ref_dc = ConvertProcess.ConvertParent<M01BHSB_LaoDong_CheDoThaiSan_DieuChinh, M01BHSB_595_Model>
                                                    (data_tk1ts.NoiDung.DieuChinh.CheDoThaiSan.LaoDong, new List<M01BHSB_595_Model>());
                    data1.AddRange(plts_ts_ref_dc);

                    List<M01BHSB_595_Model> plts_losscds_dcs =
                        ConvertProcess.ConvertParent<M01BHSB_LaoDong_CheDoDuongSuc_DieuChinh, M01BHSB_595_Model>
                            (data_tk1ts.NoiDung.DieuChinh.CheDoDuongSuc.LaoDong, new List<M01BHSB_595_Model>());
                    data1.AddRange(plts_losscds_dcs);
                }

                data.AddRange(data1);
                obj.Add(tt_khac);
                obj.Add(data);

                return obj;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }

            return null;

        }

        /// <summary>
        /// Works on a clone of the grid rows. A null grid yields an empty list.
        /// </summary>
        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            return ConvertProcess.ConvertParent<M01BHSB_595_Model, NsLaoDongModel>(dataGrid == null ? new List<M01BHSB_595_Model>() : ((List<M01BHSB_595_Model>)dataGrid).CloneObject<List<M01BHSB_595_Model>>());
        }
    }
}
