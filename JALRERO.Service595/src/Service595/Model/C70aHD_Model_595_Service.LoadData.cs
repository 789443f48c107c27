/*
 * Reads the declaration rows of a period together with their appendix records, turns an imported
 * XML declaration into rows, and holds the sheet-to-type table for appendix import. LoadData
 * converts each stored C70aHD_595 record into a C70aHD_595_Model and attaches up to eleven kinds
 * of appendix data, fetched by the stored record's ID. It also numbers the rows from 1 in STT.
 * ImportXML returns the document's other-info section and its rows as a two-item list.
 * ConvertDataByNsLaoDongModel turns grid rows into staff models.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Domain.GCN2;
using JALRERO.Core595.Domain.GCS;
using JALRERO.Core595.Domain.GDYK;
using JALRERO.Core595.Domain.GKSTL;
using JALRERO.Core595.Domain.GKTTL;
using JALRERO.Core595.Domain.GRV;
using JALRERO.Core595.Domain.NNC;
using JALRERO.Core595.Domain.TDGDT;
using JALRERO.Core595.Domain.TTBA;
using JALRERO.Core595.Domain.TTMTH;
using JALRERO.Core595.Domain.XNDT;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Interfaces595;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Model
{
    public partial class C70aHD_Model_595_Service : BaseModel
    {
        #region Xml output
        /// <summary>
        /// Class import excel
        /// </summary>
        public class MappingDataExcel
        {
            /// <summary>
            /// Name sheet excel
            /// </summary>
            public String nameShetExcel { get; set; }
            /// <summary>
            /// GetPhuLuc compares this type for exact equality with its type argument to choose the
            /// sheet.
            /// </summary>
            public Type nameTypeof { get; set; }
            /// <summary>
            /// upper Row to data
            /// </summary>
            public int indexRowData { get; set; }

            public MappingDataExcel() { }
        }
        #endregion
        /// <summary>
        /// Builds a new table on each call, with eleven sheet names and indexRowData 2 throughout.
        /// GetPhuLuc takes the first entry of a given type, so a repeated type would only use its
        /// first entry.
        /// </summary>
        public List<MappingDataExcel> GetNameSheet()
        {
            return new List<MappingDataExcel>()
            {
                new MappingDataExcel(){nameShetExcel= "GRV",nameTypeof= typeof(GRV_NoiDung_595_View),indexRowData=2},
                new MappingDataExcel(){nameShetExcel= "GCN2",nameTypeof= typeof(GCN2_NoiDung_595),indexRowData=2},
                new MappingDataExcel(){nameShetExcel= "GCS",nameTypeof= typeof(GCS_NoiDung_595_View),indexRowData=2},
                new MappingDataExcel(){nameShetExcel= "GDYK",nameTypeof= typeof(GDYK_NoiDung_595),indexRowData=2},
                new MappingDataExcel(){nameShetExcel= "XNDT",nameTypeof= typeof(XNDT_NoiDung_595),indexRowData=2},
                new MappingDataExcel(){nameShetExcel= "TTBA",nameTypeof= typeof(TTBA_NoiDung_595),indexRowData=2},
                new MappingDataExcel(){nameShetExcel= "GKSTL",nameTypeof= typeof(GKSTL_NoiDung_595_View),indexRowData=2},
                new MappingDataExcel(){nameShetExcel= "GKTTL",nameTypeof= typeof(GKTTL_NoiDung_595_View),indexRowData=2},
                new MappingDataExcel(){nameShetExcel= "NNC",nameTypeof= typeof(NNC_NoiDung_595),indexRowData=2},
                new MappingDataExcel(){nameShetExcel= "TTMTH",nameTypeof= typeof(TTMTH_NoiDung_595),indexRowData=2},
                new MappingDataExcel(){nameShetExcel= "TDGDT",nameTypeof= typeof(TDGDT_NoiDung_595),indexRowData=2},

            };
        }

        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            C70aHD_595_Model modelNew;
            // An empty dotKeKhai_ID falls back to dot_ke_khai.ID, and new Guid throws
            // FormatException on a malformed ID.
            var dotKeKhaiId = new Guid(string.IsNullOrEmpty(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);
            var listC70aHD = ItkC70aHD_595Service.GetDataByDotID(dotKeKhaiId, 0, int.MaxValue, "");
            var listModel = new List<C70aHD_595_Model>();
            int stt = 1;

            foreach (var it in listC70aHD)
            {
                modelNew = new C70aHD_595_Model();
                C70aHD_595 c70A = it;
                // Copies the stored record's properties except ID, which is set just below.
                c70A.ConvertOneParent(modelNew, new string[]{maPropertyDefault.NameProperty(x => x.ID)});
                // Rows keep their stored IDs only when no period ID was given. With an explicit
                // ID, as ExportExcel passes, they get new Guids. The appendix lookups below use
                // the stored it.ID either way.
                if (string.IsNullOrEmpty(dotKeKhai_ID))
                {
                    modelNew.ID = it.ID;
                }
                else
                {
                    modelNew.ID = Guid.NewGuid();
                }

                List<GRV_NoiDung_595> listGRV;
                GCN2_NoiDung_595 GCN2;
                List<GCS_NoiDung_595> listGCS;
                GDYK_NoiDung_595 gDYK;
                List<GKSTL_NoiDung_595> listGKSTL;
                GKTTL_NoiDung_595 GKTTL;
                NNC_NoiDung_595 nnc;
                TDGDT_NoiDung_595 tDGDT;
                TTBA_NoiDung_595 tTBA;
                TTMTH_NoiDung_595 tTMTH;
                XNDT_NoiDung_595 xNDT;
                
                // Eleven lookups run for every record, so n records cost 11 n appendix calls on
                // top of the main query.
                listGRV = ItkGRV_NoiDung_595Service.GetListByIDC70a(it.ID);
                GCN2 = ItkGCN2_NoiDung_595Service.GetByIDC70a(it.ID);
                listGCS = ItkGCS_NoiDung_595Service.GetListByIDC70a(it.ID);
                gDYK = ItkGDYK_NoiDung_595Service.GetByIDC70a(it.ID);
                listGKSTL = ItkGKSTL_NoiDung_595Service.GetListByIDC70a(it.ID);
                GKTTL = ItkGKTTL_NoiDung_595Service.GetByIDC70a(it.ID);
               nnc = ItkNNC_NoiDung_595Service.GetByIDC70a(it.ID);
                tDGDT = ItkTDGDT_NoiDung_595Service.GetByIDC70a(it.ID);
                tTBA = ItkTTBA_NoiDung_595Service.GetByIDC70a(it.ID);
                tTMTH = ItkTTMTH_NoiDung_595Service.GetByIDC70a(it.ID);
                xNDT = ItkXNDT_NoiDung_595Service.GetByIDC70a(it.ID);
                // The list-valued appendices GRV, GCS and GKSTL are converted to their view types,
                // and the others are assigned as fetched. A null result leaves the model's
                // property at its default.
                if (listGRV != null)
                {
                    modelNew.GRV_NoiDung_595 = ConvertProcess.ConvertParent<GRV_NoiDung_595, GRV_NoiDung_595_View>(listGRV);
                }
                if (GCN2 != null)
                {
                    modelNew.GCN2_NoiDung_595 = GCN2;
                }

                if (listGCS != null)
                {
                    modelNew.GCS_NoiDung_595 = ConvertProcess.ConvertParent<GCS_NoiDung_595, GCS_NoiDung_595_View>(listGCS);
                }
                if (gDYK != null)
                {
                    modelNew.GDYK_NoiDung_595 = gDYK;
                }
                if (listGKSTL != null)
                {
                    modelNew.GKSTL_NoiDung_595 = ConvertProcess.ConvertParent<GKSTL_NoiDung_595, GKSTL_NoiDung_595_View>(listGKSTL);
                }

                if (GKTTL != null)
                {
                    modelNew.GKTTL_NoiDung_595 = GKTTL;
                }
                if (nnc != null)
                {
                    modelNew.NNC_NoiDung_595 = nnc;
                }
                if (tDGDT != null)
                {
                    modelNew.TDGDT_NoiDung_595 = tDGDT;
                }
                if (tTBA != null)
                {
                    modelNew.TTBA_NoiDung_595 = tTBA;
                }
                if (tTMTH != null)
                {
                    modelNew.TTMTH_NoiDung_595 = tTMTH;
                }
                if (xNDT != null)
                {
                    modelNew.XNDT_NoiDung_595 = xNDT;
                }

                // STT follows the order GetDataByDotID returns: 1 for the first record, 2 for the
                // next, and so on.
                modelNew.STT = stt;

                listModel.Add(modelNew);
                stt++;
            }

            return listModel;
        }

        /// <summary>
        /// Returns the other-info record first and the rows second, or null if anything throws. In
        /// that case the exception is only logged.
        /// </summary>
        public override object ImportXML(string fileName, object dataGrid, bool add_new)
        {
            try
            {
                var listObject = new List<object>();
                List<C70aHD_595_Model> listData;
                // A null grid starts from an empty list, otherwise the grid rows go through
                // CloneObject.
                if (dataGrid == null)
                {
                    listData = new List<C70aHD_595_Model>();
                }
                else
                {
                    listData = ((List<C70aHD_595_Model>)dataGrid).CloneObject();
                }
                if (!add_new)
                {
                    // When replacing, every current ID goes to AddDictoryDelete before the list is
                    // emptied.
                    AddDictoryDelete(listData.Select(x => x.ID).ToList());
                    listData.Clear();
                }

                var listFiles = ImportFileXMLConvert(fileName);
                var fileToKhai = GetDataToKhai<C70aHD>(listFiles);
                var listDatatAll = new List<C70aHD_595_Model>();
                var ct70thongTinKhac = new C70aHD_ThongTinKhac_595();
                // If no C70aHD declaration is found among the imported files, the result holds
                // only the kept rows and an empty other-info record.
                if (fileToKhai != null)
                {
                    var tk = (C70aHD)fileToKhai;
                    tk.ThongTinKhac.ConvertOneParent(ct70thongTinKhac, new string[0]);
                    List<C70aHD_595_Model> c70aLaoDongCheDoOmDau = ConvertProcess.ConvertParent<C70aHD_LaoDong_CheDoOmDau, C70aHD_595_Model>(tk.NoiDung.PhatSinh.CheDoOmDau.LaoDong, new List<C70aHD_595_Model>(), new string[0]);
                    List<C70aHD_595_Model> c70aLaoDongCheDoThaiSan = ConvertProcess.ConvertParent<C70aHD_LaoDong_CheDoThaiSan, C70aHD_595_Model>(tk.NoiDung.PhatSinh.CheDoThaiSan.LaoDong, new List<C70aHD_595_Model>(), new string[0]);
                    List<C70aHD_595_Model> c70aLaoDongCheDoDuongSuc = ConvertProcess.ConvertParent<C70aHD_LaoDong_CheDoDuongSuc, C70aHD_595_Model>(tk.NoiDung.PhatSinh.CheDoDuongSuc.LaoDong, new List<C70aHD_595_Model>(), new string[0]);
                    List<C70aHD_595_Model> c70aLaoDongCheDoOmDau_DieuChinh = ConvertProcess.ConvertParent<C70aHD_LaoDong_CheDoOmDau_DieuChinh, C70aHD_595_Model>(tk.NoiDung.DieuChinh.CheDoOmDau.LaoDong, new List<C70aHD_595_Model>(), new string[0]);
                    List<C70aHD_595_Model> c70aLaoDongCheDoThaiSan_DieuChinh = ConvertProcess.ConvertParent<C70aHD_LaoDong_CheDoThaiSan_DieuChinh, C70aHD_595_Model>(tk.NoiDung.DieuChinh.CheDoThaiSan.LaoDong, new List<C70aHD_595_Model>(), new string[0]);
                    List<C70aHD_595_Model> c70aLaoDongCheDoDuongSuc_DieuChinh = ConvertProcess.ConvertParent<C70aHD_LaoDong_CheDoDuongSuc_DieuChinh, C70aHD_595_Model>(tk.NoiDung.DieuChinh.CheDoDuongSuc.LaoDong, new List<C70aHD_595_Model>(), new string[0]);
                    // Rows are appended section by section: arising CheDoOmDau, CheDoThaiSan and
                    // CheDoDuongSuc first, then the three adjustment sections in the same order.
                    listDatatAll.AddRange(c70aLaoDongCheDoOmDau);
                    listDatatAll.AddRange(c70aLaoDongCheDoThaiSan);
                    listDatatAll.AddRange(c70aLaoDongCheDoDuongSuc);
                    listDatatAll.AddRange(c70aLaoDongCheDoOmDau_DieuChinh);
                    listDatatAll.AddRange(c70aLaoDongCheDoThaiSan_DieuChinh);
                    listDatatAll.AddRange(c70aLaoDongCheDoDuongSuc_DieuChinh);
                }
                listData.AddRange(listDatatAll);
                listObject.Add(ct70thongTinKhac);
                listObject.Add(listData);
                return listObject;
            }
            catch (Exception ex)
            {
                UltilsLog.LogFileError(ex);
            }
            return null;
        }
        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            // A null grid gives an empty list.
            return ConvertProcess.ConvertParent<C70aHD_595_Model, NsLaoDongModel>(dataGrid != null ? ((List<C70aHD_595_Model>)dataGrid).CloneObject() : new List<C70aHD_595_Model>());
        }
    }
}
