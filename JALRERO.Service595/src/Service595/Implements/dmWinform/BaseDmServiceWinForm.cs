/*
 * Looks up catalog entities of type T by code or by name, on top of BaseService, and uses the
 * DanhMuc NHibernate configuration unless a subclass passes another path. Name lookups either
 * query the database through Query or, for unsigned matching, load every row with GetAll and
 * filter in memory. A locked static dictionary holds cached objects, shared by all instances with
 * the same T and TIdT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORSANIA.Data;
using NHibernate;
using NHibernate.Linq;
using JALRERO.Interfaces595.Base;
using JALRERO.Core595.DanhMuc;
using JALRERO.Utils;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class BaseDmServiceWinForm<T, TIdT> : BaseService<T, TIdT>, IBaseDmService<T, TIdT> where T : dmBase
    {
        
        private readonly string _sessionFactoryConfigPath = null;

        private static readonly Dictionary<string, object> _objCache = new Dictionary<string, object>();
        private static readonly object LockDanhMucDongBo = new object();

        /// <summary>
        /// Đường dẫn cấu hình của cơ sở dữ liệu danh mục (DanhMuc.sdb); mọi đường dẫn không thuộc BaoHiem_2in1 là danh mục
        /// </summary>
        public const string DanhMucSessionFactoryConfigPath = @"DanhMuc\NHibernate.config";

        /// <summary>
        /// Subclasses that pass no path get the catalog database configuration.
        /// </summary>
        protected BaseDmServiceWinForm()
            : this(DanhMucSessionFactoryConfigPath)
        {
        }

        protected BaseDmServiceWinForm(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        #region Cache

        /// <summary>
        /// Overwrites any earlier value under storeKey, and takes the same lock as GetCache and
        /// ClearCache.
        /// </summary>
        static void SetCache(string storeKey, object c)
        {
            lock (LockDanhMucDongBo)
            {
                if (!_objCache.ContainsKey(storeKey))
                {
                    _objCache.Add(storeKey, null);
                }
                _objCache[storeKey] = c;
            }
        }

        /// <summary>
        /// A missing key is added with a null value, so its first read returns null and leaves an
        /// entry behind.
        /// </summary>
        static object GetCache(string storeKey)
        {
            lock (LockDanhMucDongBo)
            {
                if (!_objCache.ContainsKey(storeKey))
                {
                    _objCache.Add(storeKey, null);
                }

                return _objCache[storeKey];
            }
        }

        public static void ClearCache()
        {
            lock (LockDanhMucDongBo)
            {
                _objCache.Clear();
            }
        }

        #endregion

        public T GetByMa(string ma)
        {
            // SingleOrDefault throws when several rows share the code and returns default when
            // none does.
            return this.Query.SingleOrDefault(c => c.ma == ma);
        }

        public T GetByName(string name, bool unsignString)
        {
            // A null or empty name becomes an empty string, which every name contains, so any
            // record can match.
            name = string.IsNullOrEmpty(name) ? "" : unsignString ? name.UnsignString("-") : name;
            // UnsignString is a custom extension, so this branch filters the rows from GetAll in
            // memory.
            if (unsignString)
            {
                return this.GetAll().FirstOrDefault(c => c.ten.Trim().ToLower().UnsignString("-").Contains(name.Trim().ToLower()));
            }
            else
            {
                // Matching works both ways and ignores case: name "Ha Noi" matches ten "Ha" and
                // also ten "Ha Noi City".
                return this.Query.FirstOrDefault(
                    c => c.ten.Trim().ToLower().Contains(name.Trim().ToLower()) ||
                        name.Trim().ToLower().Contains(c.ten.Trim().ToLower()));
            }
        }

        /// <summary>
        /// Uses the same matching as GetByName, but on a list the caller supplies, with no database
        /// query.
        /// </summary>
        public T GetByName_SearchToList(List<T> lst, string name, bool unsignString)
        {
            name = string.IsNullOrEmpty(name) ? "" : unsignString ? name.UnsignString("-") : name;
            if (unsignString)
            {
                return lst.FirstOrDefault(c => c.ten.Trim().ToLower().UnsignString("-").Contains(name.Trim().ToLower()));
            }
            else
            {
                return lst.FirstOrDefault(
                    c => c.ten.Trim().ToLower().Contains(name.Trim().ToLower()) ||
                        name.Trim().ToLower().Contains(c.ten.Trim().ToLower()));
            }
        }

        public List<T> GetListByMa(string ma)
        {
            return new List<T>();
        }
    }
}
