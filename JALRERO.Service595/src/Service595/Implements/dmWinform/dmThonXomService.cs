/*
 * Finds dmThonXom records through the base class's Query by the ma_tinh_thanh, ma_quan_huyen and
 * ma_phuong_xa codes each record carries. LayTheoMa filters Query directly, while LayTheoTen loads
 * one ward's list through the three-code GetListByMa and matches names in memory.
 */
using System.Linq;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;
using StringUtil = System.StringUtil;
using System.Collections.Generic;
using JALRERO.Interfaces595;
using System.Linq.Expressions;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmThonXomService : BaseDmServiceWinForm<dmThonXom, string>, IdmThonXomService
    {
        public dmThonXom LayTheoMa(string maTinh, string maHuyen, string maXa, string maThonXom, bool UnsignString = true)
        {
            // The placeholder fixes the anonymous type's shape so the block below can reassign it;
            // the lambda reads the reassigned values.
            var adArgs = new { maTinh = "", maHuyen = "", maXa = "", maThonXom = "" };

            {
                adArgs = new
                {
                    maTinh = maTinh,
                    maHuyen = maHuyen,
                    maXa = maXa,
                    maThonXom = maThonXom,
                };
            }

            //B1: Lấy theo điều kiện
            var adList = Query.Where(x => x.ma_tinh_thanh == adArgs.maTinh
                                       && x.ma_quan_huyen == adArgs.maHuyen
                                       && x.ma_phuong_xa == adArgs.maXa
                                       && x.ma == adArgs.maThonXom);
            // Returns the first record whose four codes all match exactly, or null when none does.
            return adList.FirstOrDefault<dmThonXom>();
        }

        public dmThonXom LayTheoTen(string maTinh, string maHuyen, string maXa, string tenThonXom, bool UnsignString = true)
        {
            var adArgs = new { tenThonXom = "" };

            {
                // A null or empty name becomes empty, and when UnsignString is true the name goes
                // through StringUtil.UnsignString; a name that is then blank returns null.
                tenThonXom = string.IsNullOrEmpty(tenThonXom) ? "" : UnsignString ? StringUtil.UnsignString(tenThonXom, " ") : tenThonXom;
                if (string.IsNullOrWhiteSpace(tenThonXom))
                    return null;

                adArgs = new
                {
                    tenThonXom = tenThonXom,
                };
            }
            var adList = GetListByMa(maTinh, maHuyen, maXa);

            //B1: Lấy theo điều kiện
            if (adList != null)
            {
                // Names match both ways after trimming and lowercasing: for the search "thon 1", a
                // record named "Thon 1A" matches, and so does one named "Thon", so the first such
                // record in list order wins.
                return UnsignString ?
                       adList.FirstOrDefault<dmThonXom>(x => StringUtil.UnsignString(x.ten.Trim().ToLower(), " ").Contains(adArgs.tenThonXom.Trim().ToLower()) || (adArgs.tenThonXom.Trim().ToLower()).Contains(StringUtil.UnsignString(x.ten.Trim().ToLower(), " "))) :
                       adList.FirstOrDefault<dmThonXom>(x => (x.ten.Trim().ToLower()).Contains(adArgs.tenThonXom.Trim().ToLower()) || (adArgs.tenThonXom.Trim().ToLower()).Contains(x.ten.Trim().ToLower()));
            }

            return null;
        }

        public List<dmThonXom> GetListByMa(string maTinh, string maHuyen, string maPhuongXa)
        {
            var any = new
            {
                maTinh = maTinh,
                maHuyen = maHuyen,
                maPhuongXa = maPhuongXa
            };
            var  adList = Query.Where(x => x.ma_tinh_thanh == any.maTinh
                                 && x.ma_quan_huyen == any.maHuyen
                                 && x.ma_phuong_xa == any.maPhuongXa);
            // ToList runs the query once, so LayTheoTen can scan the result in memory.
            return adList.ToList();
        }
        public List<dmThonXom> GetListByMa(string ma)
        {
            var any = new
            {
                ma = ma
            };
            // Filters on the province code alone, returning every district's and ward's records in
            // that province.
            var adList = Query.Where(x => x.ma_tinh_thanh == any.ma);
            return adList.ToList();
        }
    }
}
