using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.Model;
using JALRERO.Core;
using JALRERO.Service595;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Frm.Utils;
using FX.Core;
using JALRERO.Service595.Model;
using System.Transactions;

namespace JALRERO.Interfaces595.Model
{
    public partial class D02TS_Model_595_HNService : BaseModel
    {
        public override string ExportExcel(string path, string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            try
            {
                string assemplyName = "JALRERO.Service595";

                string result = ExportToExcelTemplate_(path, AssemplyResource.Report_D02TS, assemplyName);

                // event trước khi xuất dữ liệu
                excelWrite.Reading += excelWrite_Reading;
#if D02TS_HN_CUSTOM_TEMPLATE
                result = excelWrite.WriteTeamplateCustomV1(result, GetResource(AssemplyResource.Name_CustomV2, assemplyName));
#endif

                List<D02TS_LaoDong_595_HN_ModelExcel> listTemplate = new List<D02TS_LaoDong_595_HN_ModelExcel>();
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[A]", HoTen = "Lao động và quỹ lương năm trước liền kề", Loai = (int)InFoLaoDong_591.TieuDe });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[B]", HoTen = "Công việc nặng nhọc, độc hại, nguy hiểm", Loai = (int)InFoLaoDong_591.LaoDong_TieuDe_NhomCVNN });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[E]", Loai = (int)InFoLaoDong_591.TieuDe_DonVi });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[C]", HoTen = "Công việc khác", Loai = (int)InFoLaoDong_591.LaoDong_TieuDe_NhomCVNN });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[E]", Loai = (int)InFoLaoDong_591.TieuDe_NhomCVNN });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "", HoTen = "Cộng nhóm 1", Loai = (int)InFoLaoDong_591.LaoDong_CongTong });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[D]", HoTen = "Kế hoạch năm nay", Loai = (int)InFoLaoDong_591.TieuDe });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[F]", HoTen = "Công việc nặng nhọc, độc hại, nguy hiểm", Loai = (int)InFoLaoDong_591.LaoDong_TieuDe_NhomCVNN });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[E]", Loai = (int)InFoLaoDong_591.TieuDe_NhomCVNN_27_7 });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[G]", HoTen = "Công việc khác", Loai = (int)InFoLaoDong_591.LaoDong_TieuDe_NhomCVNN });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[E]", Loai = (int)InFoLaoDong_591.TieuDe_NhomCVNN_27_8 });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[H]", HoTen = "Chức vụ điều hành", Loai = (int)InFoLaoDong_591.TieuDe });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "[E]", Loai = (int)InFoLaoDong_591.LaoDong_CongNhom1 });
                listTemplate.Add(new D02TS_LaoDong_595_HN_ModelExcel() { STT_str = "", HoTen = "Tổng số (A+B+D)", Loai = (int)InFoLaoDong_591.LaoDong });
                // Lấy danh sách lao động
                var result__ = (List<D02TS_LaoDong_595_HN_Model>)LoadData("",false);
                var listData_phuluc = ObjectUtil.CloneObject(result__);
                List<D02TS_LaoDong_595_HN_Model> listExcel = new List<D02TS_LaoDong_595_HN_Model>();
                LogFile.LogToFile(LogFileType.HISTORY, "Hàm ExportExcel bắt đầu", "");
                if (result__ != null && result__.Any())
                {
                    foreach (D02TS_LaoDong_595_HN_ModelExcel itemTeamplate__ in listTemplate)
                    {
                        double? TienLuong_Tong = 0;
                        double? PhuCapCV_Tong = 0;
                        int? PhuCapTNVK_Tong = 0;
                        int? PhuCapTNNghe_Tong = 0;
                        int? PhuCapLuong_Tong = 0;
                        double? PhuCapBosung_Tong = 0;

                        switch (itemTeamplate__.Loai)
                        {
                            case (int)InFoLaoDong_591.TieuDe_DonVi:
                                // Lấy danh sách lao động
                                if (result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom1_KheUoc).ToList().Count() == 0)
                                {
                                    listExcel.Add(new D02TS_LaoDong_595_HN_Model());
                                }
                                else
                                {
                                    int STT = 1;
                                    foreach (var item in result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom1_KheUoc).ToList())
                                    {
                                        item.STT_str = STT.ToString();

                                        var itemExcel = new D02TS_LaoDong_595_HN_ModelExcel();
                                        ConvertProcess.ConvertOneParent<D02TS_LaoDong_595_HN_Model, D02TS_LaoDong_595_HN_ModelExcel>(item, itemExcel);
                                        AddStyleSo(itemExcel, x => x.TienLuong);
                                        AddStyleSo(itemExcel, x => x.PhuCapBosung);
                                        listExcel.Add(itemExcel);
                                        STT++;
                                    }
                                }

                                break;
                            case (int)InFoLaoDong_591.TieuDe_NhomCVNN:
                                // Lấy danh sách lao động
                                if (result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom2_KheUoc).ToList().Count() == 0)
                                {
                                    listExcel.Add(new D02TS_LaoDong_595_HN_Model());
                                }
                                else
                                {
                                    int STT = 1;
                                    foreach (var item in result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom2_KheUoc).ToList())
                                    {
                                        item.STT_str = STT.ToString();
                                        var itemExcel = new D02TS_LaoDong_595_HN_ModelExcel();
                                        ConvertProcess.ConvertOneParent<D02TS_LaoDong_595_HN_Model, D02TS_LaoDong_595_HN_ModelExcel>(item, itemExcel);
                                        AddStyleSo(itemExcel, x => x.TienLuong);
                                        AddStyleSo(itemExcel, x => x.PhuCapBosung);
                                        listExcel.Add(itemExcel);
                                        STT++;
                                    }
                                }

                                break;
                            case (int)InFoLaoDong_591.TieuDe_NhomCVNN_27_7:
                                // Lấy danh sách lao động
                                if (result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom3_KheUoc).ToList().Count() == 0)
                                {
                                    listExcel.Add(new D02TS_LaoDong_595_HN_Model());
                                }
                                else
                                {
                                    int STT = 1;
                                    foreach (var item in result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom3_KheUoc).ToList())
                                    {
                                        item.STT_str = STT.ToString();

                                        if (item.TienLuong_DK != null)
                                            item.TienLuong = item.TienLuong_DK;
                                        item.PhuCapCV = item.PhuCapCV_DK;
                                        item.PhuCapTNVK = item.PhuCapTNVK_DK;
                                        item.PhuCapTNNghe = item.PhuCapTNNghe_DK;

                                        var itemExcel = new D02TS_LaoDong_595_HN_ModelExcel();
                                        ConvertProcess.ConvertOneParent<D02TS_LaoDong_595_HN_Model, D02TS_LaoDong_595_HN_ModelExcel>(item, itemExcel);
                                        AddStyleSo(itemExcel, x => x.TienLuong);
                                        AddStyleSo(itemExcel, x => x.PhuCapBosung);
                                        listExcel.Add(itemExcel);
                                        STT++;
                                    }
                                }
                                break;

                            case (int)InFoLaoDong_591.TieuDe_NhomCVNN_27_8:
                                // Lấy danh sách lao động
                                if (result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom4_KheUoc).ToList().Count() == 0)
                                {
                                    listExcel.Add(new D02TS_LaoDong_595_HN_Model());
                                }
                                else
                                {
                                    int STT = 1;
                                    foreach (var item in result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom4_KheUoc).ToList())
                                    {
                                        item.STT_str = STT.ToString();

                                        var itemExcel = new D02TS_LaoDong_595_HN_ModelExcel();
                                        ConvertProcess.ConvertOneParent<D02TS_LaoDong_595_HN_Model, D02TS_LaoDong_595_HN_ModelExcel>(item, itemExcel);
                                        AddStyleSo(itemExcel, x => x.TienLuong);
                                        AddStyleSo(itemExcel, x => x.PhuCapBosung);
                                        listExcel.Add(itemExcel);
                                        STT++;
                                    }
                                }
                                break;
                            case (int)InFoLaoDong_591.LaoDong_CongNhom1:
                                // Lấy danh sách lao động
                                if (result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom5_KheUoc).ToList().Count() == 0)
                                {
                                    listExcel.Add(new D02TS_LaoDong_595_HN_Model());
                                }
                                else
                                {
                                    int STT = 1;
                                    foreach (var item in result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom5_KheUoc).ToList())
                                    {
                                        item.STT_str = STT.ToString();
                                        var itemExcel = new D02TS_LaoDong_595_HN_ModelExcel();
                                        ConvertProcess.ConvertOneParent<D02TS_LaoDong_595_HN_Model, D02TS_LaoDong_595_HN_ModelExcel>(item, itemExcel);
                                        AddStyleSo(itemExcel, x => x.TienLuong);
                                        AddStyleSo(itemExcel, x => x.PhuCapBosung);
                                        listExcel.Add(itemExcel);
                                        STT++;
                                    }
                                }

                                break;

                            case (int)InFoLaoDong_591.LaoDong_CongTong:
                                foreach (var item in result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom6_KheUoc || x.Loai == (int)TeamplateLaoDong.Nhom7_KheUoc).ToList())
                                {
                                    TienLuong_Tong = TienLuong_Tong + (item.TienLuong ?? 0);
                                    PhuCapCV_Tong = PhuCapCV_Tong + (item.PhuCapCV ?? 0);
                                    PhuCapTNVK_Tong = PhuCapTNVK_Tong + (item.PhuCapTNVK ?? 0);
                                    PhuCapTNNghe_Tong = PhuCapTNNghe_Tong + (item.PhuCapTNNghe ?? 0);
                                    PhuCapLuong_Tong = PhuCapLuong_Tong + (item.PhuCapLuong ?? 0);
                                    PhuCapBosung_Tong = PhuCapBosung_Tong + (item.PhuCapBosung ?? 0);
                                }

                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).TienLuong = TienLuong_Tong;
                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).PhuCapCV = PhuCapCV_Tong;
                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).PhuCapTNVK = PhuCapTNVK_Tong;
                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).PhuCapTNNghe = PhuCapTNNghe_Tong;
                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).PhuCapLuong = PhuCapLuong_Tong;
                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).PhuCapBosung = PhuCapBosung_Tong;

                                listExcel.Add((D02TS_LaoDong_595_HN_Model)itemTeamplate__);

                                break;

                            case (int)InFoLaoDong_591.LaoDong:
                                foreach (var item in result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom8_KheUoc).ToList())
                                {
                                    TienLuong_Tong = TienLuong_Tong + (item.TienLuong ?? 0);
                                    PhuCapCV_Tong = PhuCapCV_Tong + (item.PhuCapCV ?? 0);
                                    PhuCapTNVK_Tong = PhuCapTNVK_Tong + (item.PhuCapTNVK ?? 0);
                                    PhuCapTNNghe_Tong = PhuCapTNNghe_Tong + (item.PhuCapTNNghe ?? 0);
                                    PhuCapLuong_Tong = PhuCapLuong_Tong + (item.PhuCapLuong ?? 0);
                                    PhuCapBosung_Tong = PhuCapBosung_Tong + (item.PhuCapBosung ?? 0);
                                }

                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).TienLuong = TienLuong_Tong;
                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).PhuCapCV = PhuCapCV_Tong;
                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).PhuCapTNVK = PhuCapTNVK_Tong;
                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).PhuCapTNNghe = PhuCapTNNghe_Tong;
                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).PhuCapLuong = PhuCapLuong_Tong;
                                ((D02TS_LaoDong_595_HN_Model)itemTeamplate__).PhuCapBosung = PhuCapBosung_Tong;

                                listExcel.Add((D02TS_LaoDong_595_HN_Model)itemTeamplate__);

                                break;
                            default:
                                listExcel.Add(itemTeamplate__);
                                break;
                        }

                        AddDinhDangChoDongTeamplate(itemTeamplate__);
                        AddStyleSo(itemTeamplate__, x => x.TienLuong);
                    }

                    var dNTeamPlate = TeamPlate_TNHS(pathBarCode, pathChuKy, tenDonVi, maDonVi, diaChi, nguoiKy, tenTinhThanh);
                    result = excelWrite.WriteHead(result, Name_Head, dNTeamPlate.GetHeader());

                    LogFile.LogToFile(LogFileType.HISTORY, "Hàm ExportExcel bắt đầu ghi file excel", "");
                    result = excelWrite.WriteList(result, Name_Head,
                        listExcel, dNTeamPlate.DanhSachTeamplateExcel, 12, dNTeamPlate.Barcode, dNTeamPlate.ChuKy);

                    dNTeamPlate = Teamplate_SMS();

                    LogFile.LogToFile(LogFileType.HISTORY, "Hàm ExportExcel bắt đầu ghi file excel", "");
                    result = excelWrite.WriteList(result, Name_LaoDong_Tim_Viec_Nhieu_Hon_2_Don_Vi,
                        listData_phuluc, dNTeamPlate.DanhSachTeamplateExcel, 2, dNTeamPlate.Barcode, dNTeamPlate.ChuKy);

                    // Xuất phụ lục
                    var d_LaoDong_PhuLuc = result__.Where(x => x.Loai == (int)TeamplateLaoDong.Nhom1_KheUoc
                    || x.Loai == (int)TeamplateLaoDong.Nhom2_KheUoc
                    || x.Loai == (int)TeamplateLaoDong.Nhom3_KheUoc
                    || x.Loai == (int)TeamplateLaoDong.Nhom4_KheUoc
                    || x.Loai == (int)TeamplateLaoDong.Nhom5_KheUoc).ToDictionary(x => result__.IndexOf(x) + 1, x => x.IDTk1);
                    var listPhuLuc = new NsLaoDongModel_Service().GetListPhuLuc(d_LaoDong_PhuLuc);
                    if (listPhuLuc != null && listPhuLuc.Count() > 0)
                    {
                        dNTeamPlate = Teamplate_PhuLuc();

                        LogFile.LogToFile(LogFileType.HISTORY, "Hàm ExportExcel bắt đầu ghi file excel phụ lục", "");
                        result = excelWrite.WriteList(result, Name_LaoDong_Tim_Viec_Nhieu_Hon_4_Don_Vi,
                            listPhuLuc, dNTeamPlate.DanhSachTeamplateExcel, 2, dNTeamPlate.Barcode, dNTeamPlate.ChuKy);
                    }

                    return result;
                }

                return "";
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error);
                return "";
            }

        }
    }
}
