/*
 * Builds Infragistics ValueLists from catalog services and keeps them in static fields, so that
 * later calls reuse the same list instead of querying again. Hospital and district lists are
 * cached per province code. Commune lists are cached per province and district pair. Province,
 * ethnicity, nationality and payment-method lists are single lazily built instances. Nothing shown
 * here clears the caches, so a list reflects the catalog as it was when it was first requested.
 */
using System.Collections.Generic;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using Infragistics.Win;

namespace JALRERO.Frm.Utils
{
    public static class UValueListCache
    {
        /// <summary>
        /// Looks up maTinh first and only queries the hospital service on a miss; a null maTinh
        /// makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public static ValueList GetBenhVien(string maTinh)
        {
            if (benhVienCache.ContainsKey(maTinh))
            {
                return benhVienCache[maTinh];
            }
            // The rows returned for the province are turned into a ValueList over their ma and ten
            // fields.
            ValueList valueList = UIValueList.CreateValueList(((IBaseDmServiceSQLite<dmBenhVien, string>)ServiceDanhMuc.IdmBenhVienService).GetListByMa(maTinh), "ma", "ten", false);
            benhVienCache.Add(maTinh, valueList);
            return valueList;
        }

        public static ValueList GetHuyen(string maTinh)
        {
            if (huyenCache.ContainsKey(maTinh))
            {
                return huyenCache[maTinh];
            }
            // Same lookup-then-load pattern as GetBenhVien, using the district service filtered by
            // province.
            ValueList valueList = UIValueList.CreateValueList(((IBaseDmServiceSQLite<dmHuyen, string>)ServiceDanhMuc.IdmHuyenService).GetListByMa(maTinh), "ma", "ten", false);
            huyenCache.Add(maTinh, valueList);
            return valueList;
        }

        public static ValueList GetXa(string maTinh, string maHuyen)
        {
            // Combines both codes into one dictionary key, for example maTinh "01" and maHuyen
            // "002" give "01_002".
            string key = maTinh + "_" + maHuyen;
            if (xaCache.ContainsKey(key))
            {
                return xaCache[key];
            }
            // Both codes are passed to the commune service, so the cached list holds only communes
            // of that one district.
            ValueList valueList = UIValueList.CreateValueList(((IdmXaService)ServiceDanhMuc.IdmXaService).GetListByMa(maTinh, maHuyen), "ma", "ten", false);
            xaCache.Add(key, valueList);
            return valueList;
        }

        /// <summary>
        /// The dictionaries must exist before any Get call, because the methods call ContainsKey on
        /// them directly.
        /// </summary>
        static UValueListCache()
        {
            xaCache = new Dictionary<string, ValueList>();
            huyenCache = new Dictionary<string, ValueList>();
            benhVienCache = new Dictionary<string, ValueList>();
        }
        private static Dictionary<string, ValueList> huyenCache;
        private static Dictionary<string, ValueList> xaCache;
        private static Dictionary<string, ValueList> benhVienCache;
        /// <summary>
        /// These four fields stay null until their property is first read, and a null field means
        /// the list has not been built yet.
        /// </summary>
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
                    // The service is resolved from the IoC container on first use, and all
                    // provinces are loaded without a filter.
                    tinhList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten", false);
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
                    danTocList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDanTocService>().GetAll(), "ma", "ten", false);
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
                    // Built from the enum's members instead of a database service.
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
                    quocTichList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmQuocGiaService>().GetAll(), "ma", "ten", false);
                }
                return quocTichList;
            }
        }
    }
}
