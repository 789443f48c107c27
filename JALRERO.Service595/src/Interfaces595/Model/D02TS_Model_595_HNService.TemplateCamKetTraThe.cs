using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Service595;
using JALRERO.Utils;
using DataObject;
using FX.Core;
using LORSANIA.Data;
using System.IO;
using JALRERO.Frm.Utils;

namespace JALRERO.Interfaces595.Model
{
    public partial class D02TS_Model_595_HNService : BaseModel
    {
#if D02TS_HN_EXCEL
        #region Export

        public D02Excel Template_CamKetTraThe(string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh, string tenCQBHXH)
        {
            #region Thông tin chung
            D02Excel excelData = new D02Excel();
            //HeadData
            DictonaryWriteExcel teamplate;

            teamplate = new DictonaryWriteExcel();
            teamplate.SetColNumber(CellExcel.K);
            teamplate.SetRowNumber(1);
            teamplate.SetValue("");
            excelData.SetMaSoHoSo(teamplate);

            teamplate = new DictonaryWriteExcel();
            teamplate.SetColNumber(CellExcel.K);
            teamplate.SetRowNumber(1);
            teamplate.SetValue("");
            excelData.SetHinhThucNhanThe(teamplate);

            //chu ky dien tu
            excelData.DuongDanChuKyDienTu = new ImageExcel { Col = CellExcel.A, ColEnd = CellExcel.M, Row = 1, KieuExcel = LoaiImageExcel.ChuKyDienTu.ToString(), Path = pathChuKy };

            // ma vach
            excelData.DuongDanBarcode = new ImageExcel { Col = CellExcel.K, Row = 5, KieuExcel = LoaiImageExcel.MaBarcode.ToString(), Path = pathBarCode };

            #region Nguoi ky
            teamplate = new DictonaryWriteExcel();
            teamplate.SetColNumber(CellExcel.J);
            teamplate.SetRowNumber(14);
            teamplate.SetValue(tenTinhThanh + ", Ngày " + DateTime.Now.Day + " tháng " + DateTime.Now.Month + " năm " + DateTime.Now.Year);
            excelData.SetNguoiKy(teamplate);
            #endregion

            #region header
            teamplate = new DictonaryWriteExcel();
            teamplate.SetColNumber(CellExcel.A);
            teamplate.SetRowNumber(2);
            teamplate.SetValue(tenDonVi);
            teamplate.SetBold(true);
            excelData.SetTen_DV_SDDK(teamplate);

            teamplate = new DictonaryWriteExcel();
            teamplate.SetColNumber(CellExcel.A);
            teamplate.SetRowNumber(3);
            teamplate.SetValue(maDonVi);
            teamplate.SetBold(true);
            excelData.SetMa_SoJALRERO(teamplate);

            teamplate = new DictonaryWriteExcel();
            teamplate.SetColNumber(CellExcel.A);
            teamplate.SetRowNumber(4);
            teamplate.SetValue(diaChi);
            teamplate.SetBold(true);
            excelData.SetDiaChiSDDK(teamplate);

            teamplate = new DictonaryWriteExcel();
            teamplate.SetColNumber(CellExcel.A);
            teamplate.SetRowNumber(6);
            teamplate.SetValue("" + dot_ke_khai.dot + " tháng " + dot_ke_khai.thang + " năm " + dot_ke_khai.nam);
            excelData.SetDotKeKhai(teamplate);

            teamplate = new DictonaryWriteExcel();
            teamplate.SetColNumber(CellExcel.J);
            teamplate.SetRowNumber(20);
            teamplate.SetValue(nguoiKy);
            excelData.SetNguoiKySDDK(teamplate);
            #endregion

            #endregion
            #region Bang_PL03TS

            // stt
            List<DictonaryWriteExcel> excelSTT = excelData.DanhSachTeamplateExcel;
            teamplate = new DictonaryWriteExcel();
            PropertyDefault<D02TS_LaoDong_595_HN_Model> x = d02PropertyDefault;
            teamplate.SetNameProperty(x.NameProperty(m => m.STT));
            teamplate.SetColNumber(CellExcel.A);
            excelSTT.Add(teamplate);

            // Ho ten
            List<DictonaryWriteExcel> excelTen = excelData.DanhSachTeamplateExcel;
            teamplate = new DictonaryWriteExcel();
            PropertyDefault<D02TS_LaoDong_595_HN_Model> property = d02PropertyDefault;
            teamplate.SetNameProperty(property.NameProperty(m => m.HoTen));
            teamplate.SetColNumber(CellExcel.B);
            excelTen.Add(teamplate);

            // ma so bao hiem xa hoi
            List<DictonaryWriteExcel> excelMaBH = excelData.DanhSachTeamplateExcel;
            teamplate = new DictonaryWriteExcel();
            PropertyDefault<D02TS_LaoDong_595_HN_Model> property1 = d02PropertyDefault;
            teamplate.SetNameProperty(property1.NameProperty(m => m.MasoJALRERO));
            teamplate.SetColNumber(CellExcel.H);
            excelMaBH.Add(teamplate);
            #endregion

            return excelData;
        }

        #endregion
#endif

        public void excelWrite_Reading(object obj, WriteExcelEventArgs e)
        {

        }
#if D02TS_HN_EXCEL

        public string CamKetTraThe(string path, string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh, string tenCQBHXH)
        {
            List<D02TS_LaoDong_595_HN_Model> lstSource = LoadDataTraThe(dot_ke_khai.ToString());
            string duongDanFile = path + "";
            duongDanFile = excelWrite.CreateFileFromTemplate(duongDanFile, "", "");

            // Thong tin them
            List<DictonaryWriteExcel> bieu03Theodoi = new List<DictonaryWriteExcel>();
            DictonaryWriteExcel theodoi = new DictonaryWriteExcel();
            theodoi.SetColNumber(CellExcel.A);
            theodoi.SetRowNumber(2);
            theodoi.SetBold(true);
            theodoi.SetValue(tenDonVi);
            theodoi.SetWrapText(true);
            bieu03Theodoi.Add(theodoi);

            theodoi = new DictonaryWriteExcel();
            theodoi.SetColNumber(CellExcel.A);
            theodoi.SetRowNumber(3);
            theodoi.SetBold(true);
            theodoi.SetValue(maDonVi);
            bieu03Theodoi.Add(theodoi);

            theodoi = new DictonaryWriteExcel();
            theodoi.SetColNumber(CellExcel.D);
            theodoi.SetRowNumber(6);
            theodoi.SetValue("" + tenCQBHXH);
            bieu03Theodoi.Add(theodoi);

            theodoi = new DictonaryWriteExcel();
            theodoi.SetColNumber(CellExcel.H);
            theodoi.SetRowNumber(3);
            theodoi.SetValue(tenTinhThanh + ", Ngày " + DateTime.Now.Day + " tháng " + DateTime.Now.Month + " năm " + DateTime.Now.Year);
            bieu03Theodoi.Add(theodoi);

            theodoi = new DictonaryWriteExcel();
            theodoi.SetColNumber(CellExcel.A);
            theodoi.SetRowNumber(12);
            theodoi.SetValue("" + dot_ke_khai.thang + " năm " + dot_ke_khai.nam + "");
            bieu03Theodoi.Add(theodoi);

            theodoi = new DictonaryWriteExcel();
            theodoi.SetColNumber(CellExcel.A);
            theodoi.SetRowNumber(21);
            theodoi.SetValue(string.Concat("", tenDonVi, "", tenCQBHXH, "", tenCQBHXH, "", tenCQBHXH));
            bieu03Theodoi.Add(theodoi);

            theodoi = new DictonaryWriteExcel();
            theodoi.SetColNumber(CellExcel.H);
            theodoi.SetRowNumber(32);
            theodoi.SetValue(nguoiKy);
            bieu03Theodoi.Add(theodoi);

            // chu ky dien tu
            ImageExcel imageExcel = new ImageExcel { Col = CellExcel.A, ColEnd = CellExcel.L, Row = 1, KieuExcel = LoaiImageExcel.ChuKyDienTu.ToString(), Path = pathChuKy };

            string tieuDe = "";
            duongDanFile = excelWrite.WriteHead(duongDanFile, tieuDe, bieu03Theodoi, null, imageExcel, -1, null, false);

            // Bang tra the
            List<DictonaryWriteExcel> bangTraThe = new List<DictonaryWriteExcel>();
            DictonaryWriteExcel cot = new DictonaryWriteExcel();
            cot.SetNameProperty(d02PropertyDefault.NameProperty(m => m.STT));
            bangTraThe.Add(cot);

            cot = new DictonaryWriteExcel();
            cot.SetNameProperty(d02PropertyDefault.NameProperty(m => m.HoTen));
            cot.SetColNumber(CellExcel.B);
            cot.SetColMergeNumber(CellExcel.G);
            cot.SetMerge(true);
            bangTraThe.Add(cot);

            cot = new DictonaryWriteExcel();
            cot.SetNameProperty(d02PropertyDefault.NameProperty(m => m.SoTheDRAROLOR));
            cot.SetColNumber(CellExcel.H);
            cot.SetColMergeNumber(CellExcel.L);
            cot.SetMerge(true);
            bangTraThe.Add(cot);

            duongDanFile = excelWrite.WriteList<D02TS_LaoDong_595_HN_Model>(duongDanFile, tieuDe, lstSource, bangTraThe, 15, null, null);

            return duongDanFile;
        }

#endif
        public bool HasCamKetTraThe(string dot_ke_khai_id)
        {
            Guid id_ke_khai = new Guid(string.IsNullOrEmpty(dot_ke_khai_id) ? dot_ke_khai.ID : dot_ke_khai_id);
            return _itkD02_NSLaoDong_595Service.HasLaoDongTraThe(id_ke_khai);
        }
    }
}
