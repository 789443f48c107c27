/*
 * Moves declaration rows between the service and outside formats: an XML file, the grid and an
 * Excel import with appendix sheets, and also gives the schema path and a stored-data check.
 * ExportXML loads the current period's rows and sorts them by Type into the arising and adjustment
 * sections of a C70aHD object before writing it to a file. ImportExcel converts the main sheet
 * into rows and reads appendix sheets through GetPhuLuc using the table from GetNameSheet. It then
 * hangs appendix records on the row whose ID they name. Both import methods return the list the
 * grid should show next.
 */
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
using DataObject;
using NHibernate;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;

namespace JALRERO.Service595.Model
{
    public partial class C70aHD_Model_595_Service : BaseModel
    {
        public override string ExportXML(string path)
        {
            // An empty argument makes LoadData read dot_ke_khai's period and keep the stored IDs.
            List<C70aHD_595_Model> list = LoadData("", false) as List<C70aHD_595_Model>;
            C70aHD_ThongTinKhac_595 thongTinKhac = (C70aHD_ThongTinKhac_595)LoadInfo();
            C70aHD xml = new C70aHD();
            xml.Cky = "";
            // Type picks the node. 1, 2 and 3 fill CheDoThaiSan, CheDoOmDau and CheDoDuongSuc
            // under PhatSinh, and 8, 5 and 4 fill the same three under DieuChinh. Rows with any
            // other Type are not written to the file.
            List<C70aHD_595_Model> nsLaoDongTST = list.Where(x => x.Type == 1).ToList();
            List<C70aHD_595_Model> nsLaoDongOD = list.Where(x => x.Type == 2).ToList();
            List<C70aHD_595_Model> nsLaoDongDS = list.Where(x => x.Type == 3).ToList();
            nsLaoDongTST.ConvertParent(xml.NoiDung.PhatSinh.CheDoThaiSan.LaoDong);
            nsLaoDongOD.ConvertParent(xml.NoiDung.PhatSinh.CheDoOmDau.LaoDong);
            nsLaoDongDS.ConvertParent(xml.NoiDung.PhatSinh.CheDoDuongSuc.LaoDong);

            List<C70aHD_595_Model> nsLaoDongTSTDC =
                list.Where(x => x.Type == 8).ToList();
            List<C70aHD_595_Model> nsLaoDongODDC =
                list.Where(x => x.Type == 5).ToList();
            List<C70aHD_595_Model> nsLaoDongDSDC =
                list.Where(x => x.Type == 4).ToList();
            nsLaoDongTSTDC.ConvertParent(xml.NoiDung.DieuChinh.CheDoThaiSan.LaoDong);
            nsLaoDongODDC.ConvertParent(xml.NoiDung.DieuChinh.CheDoOmDau.LaoDong);
            nsLaoDongDSDC.ConvertParent(xml.NoiDung.DieuChinh.CheDoDuongSuc.LaoDong);

            // The other-info section is copied from the record LoadInfo returns.
            thongTinKhac.ConvertOneParent(xml.ThongTinKhac);
            // path is joined directly before the fixed name XML_82.xml, so it needs a trailing
            // separator, and every export uses the same file name.
            string filePath = path + "XML_82" + ".xml";
            GenerateXML.WriteFile(xml, filePath);
            return filePath;
        }

        public override string GetXSDFilePath()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            // Uses RelativeSearchPath when it is set, else BaseDirectory, and appends the relative
            // part by plain concatenation, ending in XMLData\c70ahd\c70ahd_2_0.xsd.
            return (domain.RelativeSearchPath ?? domain.BaseDirectory) + string.Format("XMLData\\{0}\\{1}_2_0.xsd", "c70ahd", "c70ahd");
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            // new Guid throws FormatException when dot_ke_khai.ID is not a valid Guid string.
            var id_dot_ke_khai = new Guid(dot_ke_khai.ID);
            return ItkC70aHD_595Service.HasData(id_dot_ke_khai, maQuyTrinh, maToKhai, toChucId);
        }
        /// <summary>
        /// Builds the grid list from some of the rows already shown plus new rows that SetNhanSu
        /// makes from the staff dictionary.
        /// </summary>
        public override object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, NsLaoDongModel> list)
        {
            List<C70aHD_595_Model> danhsachhieuchinh = new List<C70aHD_595_Model>();
            List<C70aHD_595_Model> nsLaoDongXoaList = (List<C70aHD_595_Model>)dataGrid;
            // MaTinhNganHang is copied into MaTinh on every staff entry before conversion. This
            // changes the caller's objects, not the dictionary's keys or entries.
            foreach (var i in list)
            {
                list[i.Key].MaTinh = list[i.Key].MaTinhNganHang;
            }
            if (dataGrid != null && dataGrid is List<C70aHD_595_Model> && (dataGrid as List<C70aHD_595_Model>).Count > 0)
            {
                // Of the existing rows only those with Emp_ChangeType 2 are kept, placed ahead of
                // the new rows. All other existing rows are absent from the returned list.
                nsLaoDongXoaList = nsLaoDongXoaList.Where(a => a.Emp_ChangeType == 2).ToList();
                danhsachhieuchinh.AddRange(nsLaoDongXoaList);
            }

            danhsachhieuchinh.AddRange((List<C70aHD_595_Model>)SetNhanSu(list));
            return danhsachhieuchinh;
        }

        /// <summary>
        /// add_new decides whether imported rows are appended after the current rows or replace
        /// them.
        /// </summary>
        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            List<C70aHD_595_Model> _dataView = dataGrid != null ? ((List<C70aHD_595_Model>)dataGrid).CloneObject<List<C70aHD_595_Model>>() : new List<C70aHD_595_Model>();
            if (!add_new)
            {
                // When replacing, every current ID is passed to AddDictoryDelete before the list
                // is emptied.
                AddDictoryDelete(_dataView.Select(x => x.ID).ToList(), 0);
                _dataView.Clear();
            }
            List<C70aHD_595_Model> lstCas = Import_Convert_NSLaoDong(dataTable, updateProcess, null) as List<C70aHD_595_Model>;

            List<GCN2_NoiDung_595> lstGCN2_NoiDung_595 = new List<GCN2_NoiDung_595>();
            List<GCS_NoiDung_595_View> lstGCS_NoiDung_595 = new List<GCS_NoiDung_595_View>();
            List<GDYK_NoiDung_595> lstGDYK_NoiDung_595 = new List<GDYK_NoiDung_595>();
            List<GKSTL_NoiDung_595_View> lstGKSTL_NoiDung_595 = new List<GKSTL_NoiDung_595_View>();
            List<GKTTL_NoiDung_595> lstGKTTL_NoiDung_595 = new List<GKTTL_NoiDung_595>();
            List<TDGDT_NoiDung_595> lstTDGDT_NoiDung_595 = new List<TDGDT_NoiDung_595>();
            List<NNC_NoiDung_595> lstNNC_NoiDung_595 = new List<NNC_NoiDung_595>();
            List<TTBA_NoiDung_595> lstTTBA_NoiDung_595 = new List<TTBA_NoiDung_595>();
            List<TTMTH_NoiDung_595> lstTTMTH_NoiDung_595 = new List<TTMTH_NoiDung_595>();
            List<XNDT_NoiDung_595> lstXNDT_NoiDung_595 = new List<XNDT_NoiDung_595>();
            List<GRV_NoiDung_595_View> lstGRV_NoiDung_595 = new List<GRV_NoiDung_595_View>();

            List<MappingDataExcel> mapping = GetNameSheet();
            // Each appendix list comes from the sheet GetNameSheet maps to exactly that type. A
            // type with no mapping, a null data set or a missing sheet gives an empty list.
            lstGCN2_NoiDung_595 = this.GetPhuLuc<GCN2_NoiDung_595>(dataTable_PhuLuc, mapping);
            lstGCS_NoiDung_595 = this.GetPhuLuc<GCS_NoiDung_595_View>(dataTable_PhuLuc, mapping);
            lstGDYK_NoiDung_595 = this.GetPhuLuc<GDYK_NoiDung_595>(dataTable_PhuLuc, mapping);
            lstGKSTL_NoiDung_595 = this.GetPhuLuc<GKSTL_NoiDung_595_View>(dataTable_PhuLuc, mapping);
            lstGKTTL_NoiDung_595 = this.GetPhuLuc<GKTTL_NoiDung_595>(dataTable_PhuLuc, mapping);
            lstTDGDT_NoiDung_595 = this.GetPhuLuc<TDGDT_NoiDung_595>(dataTable_PhuLuc, mapping);
            lstNNC_NoiDung_595 = this.GetPhuLuc<NNC_NoiDung_595>(dataTable_PhuLuc, mapping);
            lstTTBA_NoiDung_595 = this.GetPhuLuc<TTBA_NoiDung_595>(dataTable_PhuLuc, mapping);
            lstTTMTH_NoiDung_595 = this.GetPhuLuc<TTMTH_NoiDung_595>(dataTable_PhuLuc, mapping);
            lstXNDT_NoiDung_595 = this.GetPhuLuc<XNDT_NoiDung_595>(dataTable_PhuLuc, mapping);
            lstGRV_NoiDung_595 = this.GetPhuLuc<GRV_NoiDung_595_View>(dataTable_PhuLuc, mapping);


            // Appendix records link to the main row whose ID equals their ID_C70a_595, so the
            // appendix sheets must carry the IDs that the main conversion produced. Records naming
            // no imported row are not attached. Linked records get a fresh Guid. For single-valued
            // appendices a later match overwrites an earlier one, while GCS, GKSTL and GRV collect
            // every match in a list created on first use.
            foreach (var item in lstCas)
            {
                foreach (var items in lstGCN2_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    item.GCN2_NoiDung_595 = items;
                }

                foreach (var items in lstGCS_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    if (item.GCS_NoiDung_595 == null)
                        item.GCS_NoiDung_595 = new List<GCS_NoiDung_595_View>();
                    item.GCS_NoiDung_595.Add(items);
                }

                foreach (var items in lstGDYK_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    item.GDYK_NoiDung_595 = items;
                }

                foreach (var items in lstGKSTL_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    if (item.GKSTL_NoiDung_595 == null)
                        item.GKSTL_NoiDung_595 = new List<GKSTL_NoiDung_595_View>();
                    item.GKSTL_NoiDung_595.Add(items);
                }

                foreach (var items in lstGKTTL_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    item.GKTTL_NoiDung_595 = items;
                }

                foreach (var items in lstTDGDT_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    item.TDGDT_NoiDung_595 = items;
                }

                foreach (var items in lstNNC_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    item.NNC_NoiDung_595 = items;
                }

                foreach (var items in lstTTBA_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    item.TTBA_NoiDung_595 = items;
                }

                foreach (var items in lstTTMTH_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    item.TTMTH_NoiDung_595 = items;
                }

                foreach (var items in lstXNDT_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    item.XNDT_NoiDung_595 = items;
                }

                foreach (var items in lstGRV_NoiDung_595.Where(p => p.ID_C70a_595 == item.ID))
                {
                    items.ID_C70a_595 = item.ID;
                    items.ID = Guid.NewGuid();
                    if (item.GRV_NoiDung_595 == null)
                        item.GRV_NoiDung_595 = new List<GRV_NoiDung_595_View>();
                    item.GRV_NoiDung_595.Add(items);
                }
            }
            // Listeners receive only the imported rows, before they are merged after the kept
            // rows.
            if(this.OnImportExcelProgress!=null)
            {
                this.OnImportExcelProgress(lstCas, null);
            }
            _dataView.AddRange(lstCas);
            return _dataView;
        }

        /// <summary>
        /// Matches the mapping by exact type equality, so a view type and its base type count as
        /// different entries.
        /// </summary>
        private List<N> GetPhuLuc<N>(DataSet dataTable_PhuLuc, List<MappingDataExcel> mapping)
        {
            List<N> data = new List<N>();
            var item = mapping.FirstOrDefault(x => x.nameTypeof == typeof(N));
            if (item != null)
            {
                if (dataTable_PhuLuc != null && dataTable_PhuLuc.Tables.Contains(item.nameShetExcel))
                {
                    DataTable dataTable = dataTable_PhuLuc.Tables[item.nameShetExcel];
                    if (dataTable != null)
                    {
                        data = dataTable.ConvertDatatableToListEntity<N>();
                    }
                }
            }
            return data;
        }
    }
}
