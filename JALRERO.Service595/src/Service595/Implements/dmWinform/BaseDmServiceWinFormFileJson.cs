/*
 * Loads catalog entries of type T from JSON stored under a Json folder beside the settings
 * directory, at a path named after T that may be a single file or a folder of files. Each list
 * read from disk is sorted by ten and kept in a static, lock-guarded dictionary. Because the class
 * is generic, each T and TIdT pairing has its own dictionary. GetAll serves from that cache or
 * from disk, the name and code lookups filter its result, GetListByMa reads only the file named by
 * a code, and ClearCache forces the next read back to disk.
 */
#define TRACE
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JALRERO.Service595.Implements.dmWinform
{
    /// <summary>
    /// Đường dẫn format Json chứa trong thư mục gốc
    /// </summary>
    public class BaseDmServiceWinFormFileJson<T, TIdT> : IBaseDmService<T, TIdT> where T : dmBase
    {
        /// <summary>
        /// For a T named dmHinhThucNhan this is the parent folder of the settings path plus
        /// \Json\dmHinhThucNhan; GetAll checks it first as a file, then as a folder.
        /// </summary>
        readonly string mDmPath = $"{Path.GetDirectoryName(UltilsLog.AppSettingsDir)}\\Json\\{typeof(T).Name}";//Foder Json
        static readonly Dictionary<string, object> mSingtonListCache = new Dictionary<string, object>();
        static readonly object mSingtonListCacheLock = new object();

        static void AddOrUpdate(string key, object value)
        {
            lock (mSingtonListCacheLock)
            {
                // Missing keys are added with null, so null means not loaded yet; an empty list is
                // not cached, so an empty file is read again on each call.
                if (!mSingtonListCache.ContainsKey(key))
                    mSingtonListCache.Add(key, null);

                mSingtonListCache[key] = value;
            }
        }

        static object GetCacheValue(string key)
        {
            lock (mSingtonListCacheLock)
            {
                if (!mSingtonListCache.ContainsKey(key))
                    mSingtonListCache.Add(key, null);

                return mSingtonListCache[key];
            }
        }

        public static void ClearCache()
        {
            lock (mSingtonListCacheLock)
            {
                mSingtonListCache.Clear();
            }
        }
        
        public List<T> GetAll()
        {
            var lst = new List<T>();
            try
            {
                if (File.Exists(mDmPath))
                {
                    var cacheKey = typeof(T).Name;

                    // Single-file case: the whole file is cached under the bare type name.
                    var cacheData = GetCacheValue(cacheKey) as List<T>;
                    if (cacheData == null)
                    {
                        lst = mDmPath.GetFileListObjectJson<T>();
                        if (lst.Count > 0)
                        {
                            lst = lst.OrderBy(c => c.ten).ToList();
                            AddOrUpdate(cacheKey, lst);
                        }
                    }
                    else
                        lst.AddRange(cacheData);
                }
                else if (Directory.Exists(mDmPath))
                {
                    foreach (var item in Directory.GetFiles(mDmPath))
                    {
                        // Folder case: each file is cached under the type name plus its file name
                        // without extension, the same key GetListByMa builds.
                        var cacheKey = typeof(T).Name + Path.GetFileNameWithoutExtension(item);
                        var cacheData = GetCacheValue(cacheKey) as List<T>;
                        if (cacheData == null)
                        {
                            var lstTemp = item.GetFileListObjectJson<T>();

                            if (lstTemp.Count > 0)
                            {
                                lstTemp = lstTemp.OrderBy(c => c.ten).ToList();
                                AddOrUpdate(cacheKey, lstTemp);
                                lst.AddRange(lstTemp);

                                // Sorts the accumulated list by ten again after each file is
                                // added.
                                lst = lst.OrderBy(c => c.ten).ToList();
                            }
                        }
                        else
                            lst.AddRange(cacheData);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged and whatever was collected before the failure is returned.
                ex.LogExceptionToFile();
            }

            return lst;
        }

        public T GetByMa(string ma)
        {
            // SingleOrDefault throws if two entries share the same ma.
            return GetAll().SingleOrDefault(x => x.ma == ma);
        }

        public T GetByName(string name, bool unsignString)
        {
            // A null or empty name becomes an empty string, which every ten contains, so the first
            // entry is returned.
            name = string.IsNullOrEmpty(name) ? "" : unsignString ? name.UnsignString().ToLower().Trim() : name.ToLower().Trim();
            return unsignString
                ? GetAll().FirstOrDefault(x => x.ten.Trim().ToLower().UnsignString().Contains(name))
                : GetAll().FirstOrDefault(x => x.ten.Trim().ToLower().Contains(name) || name.Contains(x.ten.Trim().ToLower()));
        }

        /// <summary>
        /// Same matching as GetByName, but over a list the caller supplies instead of GetAll.
        /// </summary>
        public T GetByName_SearchToList(List<T> lst, string name, bool unsignString)
        {
            name = string.IsNullOrEmpty(name) ? "" : unsignString ? name.UnsignString().ToLower().Trim() : name.ToLower().Trim();
            return unsignString
                ? lst.FirstOrDefault(x => x.ten.Trim().ToLower().UnsignString().Contains(name))
                : lst.FirstOrDefault(x => x.ten.Trim().ToLower().Contains(name) || name.Contains(x.ten.Trim().ToLower()));
        }

        /// <summary>
        /// Trả về list đặc biệt cho Đơn vị tham gia JALRERO (Lấy list theo mã tỉnh/huyện)
        /// </summary>
        /// <param name="ma"></param>
        /// <returns></returns>
        public List<T> GetListByMa(string ma)
        {
            var lst = new List<T>();
            // Works only when the path is a folder; if it is a single file the result is empty,
            // and errors here are not caught.
            if (Directory.Exists(mDmPath))
            {
                var lstFile = Directory.GetFiles(mDmPath);
                if (lstFile.Any() && lstFile.Any(c => Path.GetFileNameWithoutExtension(c) == ma))
                {
                    // ma "01" selects files such as 01.json, because names are compared without
                    // their extension.
                    foreach (var item in lstFile.Where(c => Path.GetFileNameWithoutExtension(c) == ma))
                    {
                        var cacheKey = typeof(T).Name + Path.GetFileNameWithoutExtension(item);
                        var cacheData = GetCacheValue(cacheKey) as List<T>;
                        if (cacheData == null)
                        {
                            var lstTemp = item.GetFileListObjectJson<T>();
                            if (lstTemp.Count > 0)
                            {
                                lstTemp = lstTemp.OrderBy(c => c.ten).ToList();
                                AddOrUpdate(cacheKey, lstTemp);

                                lst.AddRange(lstTemp);

                                lst = lst.OrderBy(c => c.ten).ToList();
                            }
                        }
                        else
                            lst.AddRange(cacheData);
                    }
                }
            }
            return lst;
        }
    }
}
