/*
 * Builds and exchanges M01B-HSB declaration rows between the grid, the XML declaration file and
 * Excel or personnel imports. ExportXML reads the stored rows through LoadData, splits them by
 * LoaiCheDo into the six benefit groups and writes one M01BHSB object to disk.
 * ImportNsLaoDongToGrid and ImportExcel each return a new row list for the grid rather than
 * changing the list passed in. When a replace-style import runs, the IDs of the old rows are first
 * queued for deletion.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using JALRERO.Core595.Domain.M01BHSB;
using System.Xml.Serialization;

namespace JALRERO.Service595.Model
{
   public partial class M01BHSB_Model_595_Service:BaseModel
    {
        /// <summary>
        /// Returns a fixed 18-row skeleton: 4 rows with LoaiCheDo "1", 10 with "2" and 4 with "3".
        /// Each group opens with an "I." row that has no MaNhomHuong, and every row carries the
        /// given loaiDeNghi.
        /// </summary>
        public System.Collections.Generic.List<JALRERO.Core595.Model.M01BHSB_595_Model> GenerateTemplate(string loaiDeNghi)
        {
            return new List<M01BHSB_595_Model>
            {
                new M01BHSB_595_Model(){STT_Str = "I.",HoTen="ford_off_roroi", LoaiDeNghi = loaiDeNghi, LoaiCheDo = "1" },
                new M01BHSB_595_Model(){STT_Str = "1",HoTen="mercedes_benz_02", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "1", MaNhomHuong = "ts_lvb_htoan_ng0_m2u_tn"},
                new M01BHSB_595_Model(){STT_Str = "2",HoTen="vxwLeCEuFhKEODtEd", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "1", MaNhomHuong = "datitlVGAoF7nr4AourBP"},
                new M01BHSB_595_Model(){STT_Str = "II.",HoTen="xvWhDXX47rstQ7S", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "1", MaNhomHuong = "xkxWkvaQOM3iFNlZyqmbr"},

                new M01BHSB_595_Model(){STT_Str = "I.",HoTen="sYeHN0kM1MsW275xx", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "2" },
                new M01BHSB_595_Model(){STT_Str = "1",HoTen="qgF432XwxO1oimk", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "2", MaNhomHuong = "columncbJFPLEKWembf90TFXd"},
                new M01BHSB_595_Model(){STT_Str = "2",HoTen="qgXHEBSEYAysmN", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "2", MaNhomHuong = "q2SfRsPWbPgfl1jHOWErX"},
                new M01BHSB_595_Model(){STT_Str = "II.",HoTen="qg91mSBGOMoWhYHcU", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "2", MaNhomHuong = "qgmLdl7s6g2gdlFIOZMwGz"},
                new M01BHSB_595_Model(){STT_Str = "1",HoTen="qgebFGdIi1lO3qHbd", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "2", MaNhomHuong = "qgX焦PveCpDwQeM7r7l5fl0N"},
                new M01BHSB_595_Model(){STT_Str = "2",HoTen="So sánh mã 5697E", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "2", MaNhomHuong = "qg7Jdvp3naZeyRklfMU6OF"},
                new M01BHSB_595_Model(){STT_Str = "IV.",HoTen="yVTCBJTd3VQ7vEM223", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "2", MaNhomHuong = "txRFvhktxmXl7XyQHf7ne"},
                new M01BHSB_595_Model(){STT_Str = "1",HoTen="qgHqrmRFuyp0tO1ztDQy", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "2", MaNhomHuong = "EWpn1rI_zzAa3coBxv3H"},
                new M01BHSB_595_Model(){STT_Str = "2",HoTen="beq0vOgN6vmCRmRgcxeVC", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "2", MaNhomHuong = "qgBVAILkBus5RhyWw"},
                new M01BHSB_595_Model(){STT_Str = "3",HoTen="qgZtWvVAmjhpJ0GO4u", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "2", MaNhomHuong = "e3bud4D8x1HPKAdqEl"},

                new M01BHSB_595_Model(){STT_Str = "I.",HoTen="qguq0hFKYOvHI38p", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "3" },
                new M01BHSB_595_Model(){STT_Str = "1",HoTen="qfjFyXEAvJv7stV0", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "3", MaNhomHuong = "qgcuiQ6kqPrHTmfPE65CW0"},
                new M01BHSB_595_Model(){STT_Str = "2",HoTen="qgff6IiEkfhmj7", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "3", MaNhomHuong = "qgfA5T2sysUAL9nZCS"},
                new M01BHSB_595_Model(){STT_Str = "II.",HoTen="qgohXmUrMIzsPj", LoaiDeNghi = loaiDeNghi,LoaiCheDo = "3", MaNhomHuong = "qg4JzmUbNWXS1qA3J"}
            };
        }

        /// <summary>
        /// Uses the current period's rows, because LoadData gets an empty ID, and fills both the
        /// PhatSinh and DieuChinh sections before the other-info block.
        /// </summary>
        public override string ExportXML(string path)
        {
            var data = (List<M01BHSB_595_Model>)LoadData(string.Empty);
            var thongTinKhac = (M01BHSB_ThongTinKhac_595)LoadInfo();
            var mm = new M01BHSB();
            mm.Cky = string.Empty;

            // A row lands in a section only when its LoaiCheDo string equals the enum's integer
            // value as text, so rows with any other code are not exported.
            var listThaiSan = data.Where(i => i.LoaiCheDo == ((int)LoaiDNMauBieu.TANG_THAI_SAN).ToString()).ToList();
            var listOmDau = data.Where(i => i.LoaiCheDo == ((int)LoaiDNMauBieu.TANG_OM_DAU).ToString()).ToList();
            var listDuongSuc = data.Where(i => i.LoaiCheDo == ((int)LoaiDNMauBieu.TANG_DUONG_SUC).ToString()).ToList();
            ConvertProcess.ConvertParent(listThaiSan, mm.NoiDung.PhatSinh.CheDoThaiSan.LaoDong);
            ConvertProcess.ConvertParent(listOmDau, mm.NoiDung.PhatSinh.CheDoOmDau.LaoDong);
            ConvertProcess.ConvertParent(listDuongSuc, mm.NoiDung.PhatSinh.CheDoDuongSuc.LaoDong);

            // The adjustment (DieuChinh) codes are matched the same way but fill the DieuChinh
            // branch of the same object.
            var listThaiSan_DieuChinh =
                data.Where(i => i.LoaiCheDo == ((int)LoaiDNMauBieu.TANG_THAI_SAN_DIEU_CHINH).ToString()).ToList();
            var listOmDau_DieuChinh =
                data.Where(i => i.LoaiCheDo == ((int)LoaiDNMauBieu.TANG_OM_DAU_DIEU_CHINH).ToString()).ToList();
            var listDuongSuc_DieuChinh =
                data.Where(i => i.LoaiCheDo == ((int)LoaiDNMauBieu.TANG_DUONG_SUC_DIEU_CHINH).ToString()).ToList();
            ConvertProcess.ConvertParent(listThaiSan_DieuChinh, mm.NoiDung.DieuChinh.CheDoThaiSan.LaoDong);
            ConvertProcess.ConvertParent(listOmDau_DieuChinh, mm.NoiDung.DieuChinh.CheDoOmDau.LaoDong);
            ConvertProcess.ConvertParent(listDuongSuc_DieuChinh, mm.NoiDung.DieuChinh.CheDoDuongSuc.LaoDong);

            ConvertProcess.ConvertOneParent(thongTinKhac, mm.ThongTinKhac);
            // The file name is appended directly, so path must already end with a directory
            // separator for the file to land inside that folder.
            var savePath = path + "M01BHSB.xml";
            System.Xml.GenerateXML.WriteFile(mm, savePath);
            return savePath;
        }

        public override string GetXSDFilePath()
        {
            var appDomain = AppDomain.CurrentDomain;

            // Falls back to RelativeSearchPath only when BaseDirectory is null and expects the
            // schema under a Template subfolder.
            return Path.Combine(appDomain.BaseDirectory ?? appDomain.RelativeSearchPath, "Template", "M01BHSB.xsd");
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            // new Guid throws FormatException when the period's ID is not a valid GUID string.
            var _dot_ke_khai_id=new Guid(this.dot_ke_khai.ID);
            return ItkM01BHSB_595Service.HasData(_dot_ke_khai_id, maQuyTrinh,maToKhai,toChucId);
        }

        public override object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, NsLaoDongModel> list)
        {
            var list_new_update = new List<M01BHSB_595_Model>();
            var list_model = (List<M01BHSB_595_Model>)dataGrid;
            // Every incoming personnel record gets its MaTinh taken from MaTinhNganHang and its
            // SoSoJALREROHienCo from MasoJALRERO before conversion.
            foreach(var item in list)
            {
                list[item.Key].MaTinh = list[item.Key].MaTinhNganHang;
                list[item.Key].SoSoJALREROHienCo = list[item.Key].MasoJALRERO;
            }
            // Of the existing grid rows, only those with ID equal to Guid.Empty (not yet saved)
            // are kept, and the converted personnel follow them.
            if (dataGrid != null && dataGrid is List<M01BHSB_595_Model> && ((List<M01BHSB_595_Model>)dataGrid).Count > 0)
            {
                list_model = (from i in list_model where i.ID == Guid.Empty select i).ToList();
                list_new_update.AddRange(list_model);
            }
            list_new_update.AddRange((List<M01BHSB_595_Model>)SetNhanSu(list));
            return list_new_update;
        }

        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            // Works on a clone so the caller's grid list is untouched until the result is
            // returned.
            var grid = dataGrid != null ? ((List<M01BHSB_595_Model>)dataGrid).CloneObject() : new List<M01BHSB_595_Model>();
            // With add_new false, all current row IDs are queued for deletion and the imported
            // rows replace the grid.
            if (!add_new)
            {
                AddDictoryDelete((from i in grid select i.ID).ToList());
                grid.Clear();
            }

            var dataNsLaodong =
                (List<M01BHSB_595_Model>)
                ConvertNhanSu_M01B((List<NsLaoDongModel_M01bHSB>)this.Import_Convert_NSLaoDong_M01B_HSB(dataTable,updateProcess));
            var mapdataExcel = GetNameSheet();
            // Subscribers receive the converted rows before they are appended to the grid.
            if (this.OnImportExcelProgress!=null)
            {
                this.OnImportExcelProgress(dataNsLaodong, null);
            }
            grid.AddRange(dataNsLaodong);
            return grid;
        }

        private List<IC> ConvertDataExcelToModelPhuLuc<IC>(DataSet dataTable,List<MappingDataExcel> mapdataExcel) where IC : class
        {
            var listPhuLuc = new List<IC>();
            // Reads only the mapping for sheet index 0. If there is no such mapping or no table
            // with that name in the DataSet, an empty list is returned.
            var item_temp_0 = mapdataExcel.FirstOrDefault(i => i.numberSheetExcel == 0);
            if (item_temp_0 != null && dataTable.Tables.Contains(item_temp_0.nameShetExcel))
            {
                var dataTable_temp = dataTable.Tables[item_temp_0.nameShetExcel];
                if (dataTable_temp != null)
                    listPhuLuc = dataTable_temp.ConvertDatatableToListEntity<IC>();
            }

            return listPhuLuc;
        }
        public List<MappingDataExcel> GetNameSheet()
        {
            var list = new List<MappingDataExcel>();
            return list;
        }

    }
}
