using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595.Base;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using FX.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace JALRERO.Interfaces595.Model
{
    public partial class D02TS_Model_595_HNService : BaseModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            Guid? dot_ke_Khai_ID = Guid.Parse( String.IsNullOrWhiteSpace(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID );
            List<D02TS_LaoDong_595> DataData0 = _itkD02_NSLaoDong_595Service.GetDataByDotID(dot_ke_Khai_ID.Value, 0, int.MaxValue, "");
            List<D02TS_LaoDong_595_HN_Model> ListLaoDongModel = new List<D02TS_LaoDong_595_HN_Model>();
            int stt = 1;
            foreach (D02TS_LaoDong_595 item in DataData0)
            {
                D02TS_LaoDong_595_HN_Model model = new D02TS_LaoDong_595_HN_Model();
                #region Convert NhanSu
                ConvertProcess.ConvertOneParent(item, model, maPropertyDefault.NameProperty(p => p.ID));
                #endregion
                Add_NhanSu_Select(item.ID_LaoDong_595);

                if (String.IsNullOrWhiteSpace(dotKeKhai_ID))
                {
                    model.IDD02 = item.ID;
                    model.ID = item.ID;
                }
                else
                    model.ID = Guid.NewGuid();

#if D02TS_MATINHHUYEN
                if (!String.IsNullOrWhiteSpace(item.MaTinhHuyen))
                    model.TenTinhHuyen = FX.Core.IoC.Resolve<IdmTinhService>().GetByMa(item.MaTinhHuyen).Ten;
#endif

                double? tienLuong_Convert = 0;
                tienLuong_Convert = model.TienLuong;
                if (tienLuong_Convert.HasValue)
                    model.TienLuong = Math.Round(tienLuong_Convert.Value, 4, MidpointRounding.ToEven);

                double? tienLuong_DK_Convert = 0;
                tienLuong_DK_Convert = model.TienLuong_DK;
                if (tienLuong_DK_Convert.HasValue)
                    model.TienLuong_DK = Math.Round(tienLuong_DK_Convert.Value, 4, MidpointRounding.ToEven);

                double? phuCapCV_Convert = 0;
                phuCapCV_Convert = model.PhuCapCV;
                if (phuCapCV_Convert.HasValue)
                    model.PhuCapCV = Math.Round(phuCapCV_Convert.Value, 4, MidpointRounding.ToEven);

                double? phuCapCV_DK_Convert = 0;
                phuCapCV_DK_Convert = model.PhuCapCV_DK;
                if (phuCapCV_DK_Convert.HasValue)
                    model.PhuCapCV_DK = Math.Round(phuCapCV_DK_Convert.Value, 4, MidpointRounding.ToEven);

#if D02TS_MATINHHUYEN
                model.MaTinh = item.MaTinhHuyen;
#endif

                model.STT = stt;
                
                ListLaoDongModel.Add(model);
                stt++;
            }
            return ListLaoDongModel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object LoadDataTraThe(string dotKeKhai_ID)
        {
            Guid? dot_ke_Khai_ID = Guid.Parse(String.IsNullOrWhiteSpace(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);
            List<D02TS_LaoDong_595> DataData0 = _itkD02_NSLaoDong_595Service.GetLaoDongTraThe(dot_ke_Khai_ID.Value);
            List<D02TS_LaoDong_595_HN_Model> ListLaoDongModel = new List<D02TS_LaoDong_595_HN_Model>();
            int stt = 1;
            foreach (D02TS_LaoDong_595 item in DataData0)
            {
                D02TS_LaoDong_595_HN_Model model = new D02TS_LaoDong_595_HN_Model();
                #region Convert NhanSu
                ConvertProcess.ConvertOneParent(item, model, maPropertyDefault.NameProperty(p => p.ID));
                #endregion
                model.STT = stt;

                ListLaoDongModel.Add(model);
                stt++;
            }
            return ListLaoDongModel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object LoadInfo()
        {
            Guid? dot_ke_Khai_ID = Guid.Parse(dot_ke_khai.ID);
            var infoD02TS_ThongTinKhac = _itkD02_ThongTinKhac_595Service.GetInfoByDotID(dot_ke_Khai_ID.Value, 0, 0);

            if (infoD02TS_ThongTinKhac == null)
            {
                infoD02TS_ThongTinKhac = new D02TS_ThongTinKhac_595 { dot_ke_khai_id = dot_ke_Khai_ID.Value };
            }

            return infoD02TS_ThongTinKhac;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertNhanSu(List<NsLaoDongModel> list)
        {
            List<D02TS_LaoDong_595_HN_Model> ListModel = new List<D02TS_LaoDong_595_HN_Model>();
            foreach (NsLaoDongModel item in list)
            {
                D02TS_LaoDong_595_HN_Model model = new D02TS_LaoDong_595_HN_Model();

                ConvertNhanSu(item, model);
                
                model.ID_LaoDong_595 = item.ID;

                ListModel.Add(model);
            }
            return ListModel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
        {
            var model = (D02TS_LaoDong_595_HN_Model)item;
            #region Convert NhanSu
            ConvertProcess.ConvertOneParent(nsLaoDongModel, model);
            #endregion
#if D02TS_MATINHHUYEN
            model.MaTinh = nsLaoDongModel.MaTinhHuyen;
#endif
            return model;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object AddPhuLucNhanSu(TK1TS_PhuLuc_595_Model tk1TsPhuLuc595Model, object item)
        {
            var model = (D02TS_LaoDong_595_HN_Model)item;
            model.ListTK1TS_PhuLuc_595.Clear();
            if (tk1TsPhuLuc595Model != null)
            {
                model.ListTK1TS_PhuLuc_595.Add(tk1TsPhuLuc595Model);
            }
            return model;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid? dot_ke_Khai_ID = Guid.Parse(dot_ke_khai.ID);
            return _itkD02_NSLaoDong_595Service.HasData(dot_ke_Khai_ID.Value, maQuyTrinh, maToKhai, toChucId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetXSDFilePath()
        {
            var currentDomain = AppDomain.CurrentDomain;
            var currentPath = currentDomain.RelativeSearchPath ?? currentDomain.BaseDirectory;
            return Path.Combine(currentPath, "Content", "D02TS", "Data_XSD", "JALRERO_TT595_DOT595_D02-TS.xsd");
        }
    }
}
