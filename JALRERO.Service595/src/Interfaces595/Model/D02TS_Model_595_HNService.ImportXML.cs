/*
 * Reads a D02TS declaration file back into worker rows for the grid. ImportXML starts from the
 * grid's rows. When add_new is false, it instead starts from an empty list after queuing the old
 * rows' IDs for deletion. It converts the file's D02TS workers, overlays each matching TK1TS entry
 * by ID_LaoDong_595, and appends the result. Any exception is logged and null is returned.
 * ConvertDataByNsLaoDongModel turns the grid's rows into NsLaoDongModel form.
 */
using System;
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Service595;
using Ionic.Zip;
using System.Collections.Generic;
using System.Linq;
using LORSANIA.Data;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.XML;

namespace JALRERO.Interfaces595.Model
{
    public partial class D02TS_Model_595_HNService : BaseModel
    {
        public override object ImportXML(string fileName, object dataGrid, bool add_new)
        {
            try
            {
                // A null grid starts from an empty list; otherwise the rows are worked on through
                // CloneObject rather than through the grid's list itself.
                List<D02TS_LaoDong_595_HN_Model> data = dataGrid != null ? ((List<D02TS_LaoDong_595_HN_Model>)dataGrid).CloneObject() : new List<D02TS_LaoDong_595_HN_Model>();
                if (!add_new)
                {
                    AddDictoryDelete(data.Select(x => x.ID_LaoDong_595).ToList(), 0);
                    data.Clear();
                }
                //convert Dto to Enity
                List<FileToKhai> file_khais = ImportFileXMLConvert(fileName);
                var D02 = GetDataToKhai<D02TS>(file_khais);
                List<D02TS_LaoDong_595_HN_Model> lst_lao_dong = new List<D02TS_LaoDong_595_HN_Model>();
                var thong_tin_don_vi = new D02TS_ThongTinKhac_595();
                if (D02 != null)
                {
                    NoiDung noi_dung = ((D02TS)D02).NoiDung;
                    List<LaoDong> lao_dong = noi_dung.LaoDong;
                    var thong_tin_khac = ((D02TS)D02).ThongTinKhac;
                    ConvertProcess.ConvertOneParent(thong_tin_khac, thong_tin_don_vi);
                    ConvertProcess.ConvertParent(lao_dong, lst_lao_dong);
                }
                //get TK1
                var tk1_kk = GetDataToKhai<Core595.Domain.TK1_TS.TK1TS>(file_khais);
                if (tk1_kk != null)
                {
                    foreach (var item in TK1TS_Model_595_Service.ConvertTK1ToTk1Model((Core595.Domain.TK1_TS.TK1TS)tk1_kk))
                    {
                        D02TS_LaoDong_595_HN_Model model = null;
                        // SingleOrDefault throws if two converted workers share an ID, which sends
                        // the whole import to the catch and null; TK1 entries with no matching
                        // worker are skipped.
                        model = lst_lao_dong.SingleOrDefault(x => x.ID_LaoDong_595 == item.ID_LaoDong_595);
                        if (model == null) continue;
                        model.ListTK1TS_PhuLuc_595 = item.ListTK1TS_PhuLuc_595;
                        ConvertProcess.ConvertOneParent(item, model, false);
                    }
                }
                data.AddRange(lst_lao_dong);
                return data;
            }
            catch (Exception ex)
            {
                LogFileType file_type = LogFileType.ERROR;
                LogFile.LogExceptionToFile(ex, file_type, "");
            }
            // Reached only after a logged exception, so the caller gets null instead of any rows.
            return null;
        }
        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            return ConvertProcess.ConvertParent<D02TS_LaoDong_595_HN_Model, NsLaoDongModel>(dataGrid != null ? ((List<D02TS_LaoDong_595_HN_Model>)dataGrid).CloneObject() : new List<D02TS_LaoDong_595_HN_Model>());
        }
    }
}
