using System.Collections.Generic;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using Infragistics.Win;

namespace JALRERO.Frm.Utils
{
    public static class UValueListCache
    {
        public static ValueList GetBenhVien(string maTinh)
        {
            if (benhVienCache.ContainsKey(maTinh))
            {
                return benhVienCache[maTinh];
            }
            ValueList valueList = ((IBaseDmServiceSQLite<dmBenhVien, string>)ServiceDanhMuc.IdmBenhVienService).GetListByMa(maTinh).CreateValueList("MaBV", "TenBV", false);
            benhVienCache.Add(maTinh, valueList);
            return valueList;
        }

        public static ValueList GetHuyen(string maTinh)
        {
            if (huyenCache.ContainsKey(maTinh))
            {
                return huyenCache[maTinh];
            }
            ValueList valueList = ((IBaseDmServiceSQLite<dmHuyen, string>)ServiceDanhMuc.IdmHuyenService).GetListByMa(maTinh).CreateValueList("MaHuyen", "TenHuyen", false);
            huyenCache.Add(maTinh, valueList);
            return valueList;
        }

        public static ValueList GetXa(string maTinh, string maHuyen)
        {
            string key = maTinh + "_" + maHuyen;
            if (xaCache.ContainsKey(key))
            {
                return xaCache[key];
            }
            ValueList valueList = ((IdmXaService)ServiceDanhMuc.IdmXaService).GetListByMa(maTinh, maHuyen).CreateValueList("MaXa", "TenXa", false);
            xaCache.Add(key, valueList);
            return valueList;
        }

        static UValueListCache()
        {
            xaCache = new Dictionary<string, ValueList>();
            huyenCache = new Dictionary<string, ValueList>();
            benhVienCache = new Dictionary<string, ValueList>();
        }
        private static Dictionary<string, ValueList> huyenCache;
        private static Dictionary<string, ValueList> xaCache;
        private static Dictionary<string, ValueList> benhVienCache;
        private static ValueList tinhList;
        private static ValueList danTocList;
        private static ValueList phuongThucDongList;
        private static ValueList quocTichList;
        public static ValueList GetTinh
        {
            get
            {
                if (tinhList == null)
                {
                    tinhList = FX.Core.IoC.Resolve<IdmTinhService>().GetAll().CreateValueList("MaTinh", "TenTinh", false);
                }
                return tinhList;
            }
        }
        public static ValueList GetDanToc
        {
            get
            {
                if (danTocList == null)
                {
                    danTocList = FX.Core.IoC.Resolve<IdmDanTocService>().GetAll().CreateValueList("MaDanToc", "TenDanToc", false);
                }
                return danTocList;
            }
        }
        public static ValueList PhuongThucDong
        {
            get
            {
                if (phuongThucDongList == null)
                {
                    phuongThucDongList = UIValueList.GetValueListEnum<JALRERO.Enum.PhuongThucDongJALRERO>(0);
                }
                return phuongThucDongList;
            }
        }
        public static ValueList QuocTich
        {
            get
            {
                if (quocTichList == null)
                {
                    quocTichList = FX.Core.IoC.Resolve<IdmQuocGiaService>().GetAll().CreateValueList("MaQuocGia", "TenQuocGia", false);
                }
                return quocTichList;
            }
        }
    }
}
