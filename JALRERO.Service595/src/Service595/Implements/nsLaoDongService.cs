/*
 * Reads, searches, pages and bulk-updates employee records, almost always scoped to one
 * organisation id. The single-record lookups share one pattern: they build a query, run a count,
 * and return a record only when exactly one row matches, so zero or duplicate matches both give
 * null. Some searches run fully in the database. Others load the organisation's rows into memory
 * first and then filter with string rules that the query cannot express. SearchDataActive also
 * walks the department tree through the department service to limit results to a department and
 * all of its descendants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using FX.Core;
using LORSANIA.Data;
using NHibernate.Linq;

namespace JALRERO.Service595.Implements
{
    public class nsLaoDongService : LORSANIA.Data.BaseService<nsLaoDong, Guid>, InsLaoDongService
    {
        /// <summary>
        /// Xóa tất cả nhân viên của cơ quan
        /// </summary>
        /// <param name="to_chuc_id"></param>
        public void DeleteAll(string to_chuc_id)
        {
            // The table name is the entity class name, not the mapped table name, and the
            // organisation id is bound as a parameter rather than placed into the SQL text.
            var sql = string.Format(@"delete from {0} where ToChucID = @to_chuc_id", typeof(nsLaoDong).Name);
            ExcuteNonQuery(sql, false, true, new SQLParam("@to_chuc_id", to_chuc_id));
        }
        public bool DeleteByListID(List<Guid> dsId)
        {
            return true;
        }

        /// <summary>
        /// Lấy danh sách nhân viên theo DS ID
        /// </summary>
        /// <param name="dsID"></param>
        /// <returns></returns>
        public List<nsLaoDong> GetAll_byID(List<Guid> dsID)
        {
            // The Contains call on the id list becomes a membership test on ID inside the query.
            return Query.Where(x => dsID.Contains(x.ID)).ToList();
        }

        /// <summary>
        /// Lấy NV theo MSBHXH
        /// </summary>
        /// <param name="masoJALRERO"></param>
        /// <returns></returns>
        public IQueryable<nsLaoDong> GetByMaSoJALRERO(string masoJALRERO, string to_chuc_id)
        {

            return GetToChucID(to_chuc_id).Where(x => x.MasoJALRERO == masoJALRERO);
        }

        /// <summary>
        /// Lấy ban ghi theo ma so jalrero
        /// </summary>
        /// <param name="masoJALRERO"></param>
        /// <param name="to_chuc_id"></param>
        /// <returns></returns>
        public nsLaoDong GetItem_ByMaSoJALRERO(string masoJALRERO, string to_chuc_id)
        {
            var q = GetByMaSoJALRERO(masoJALRERO, to_chuc_id);
            // Count and FirstOrDefault each run their own query, and only a single match is
            // accepted.
            if(q.Count()==1)
            {
                return q.FirstOrDefault();
            }
            return null;
        }
        public IQueryable<nsLaoDong> GetToChucID(string to_chuc_id)
        {
            return Query.Where(x => x.ToChucID == to_chuc_id);
        }

        /// <summary>
        /// Lấy NV theo Họ tên và ngaysinh
        /// </summary>
        /// <param name="hoTen"></param>
        /// <param name="ngaySinh"></param>
        /// <returns></returns>
        public IQueryable<nsLaoDong> GetByHoTenVaNgaySinh(string hoTen, string ngaySinh, int gioiTinh, string to_chuc_id)
        {
            // The name is compared case-insensitively, while the birth date must match as the
            // exact same string. Rows with an empty name, an empty date or no gender are excluded.
            return GetToChucID(to_chuc_id).Where(x => x.HoTen != null && x.HoTen != "" && x.HoTen.ToLower() == hoTen.ToLower()
            && x.NgaySinh != null && x.NgaySinh != "" && x.NgaySinh == ngaySinh
            && x.GioiTinh != null && x.GioiTinh == gioiTinh);
        }

        public nsLaoDong SearchByHoTenVaNgaySinh(string hoTen, string ngaySinh, int gioiTinh, string to_chuc_id)
        {
            var q = GetByHoTenVaNgaySinh(hoTen, ngaySinh, gioiTinh, to_chuc_id);
            // A record is returned only when name, date and gender together identify exactly one
            // employee.
            if(q.Count()==1)
            {
                return q.FirstOrDefault();
            }
            return null;
        }

        public IQueryable<nsLaoDong> GetToChucIDGioiTinh(string to_chuc_id, int gioiTinh)
        {
            return Query.Where(x => x.ToChucID == to_chuc_id && x.GioiTinh != null && x.GioiTinh == gioiTinh);
        }

        /// <summary>
        /// Tìm kiếm NV gần đúng theo hoten và ngaysinh
        /// </summary>
        /// <param name="hoTen"></param>
        /// <param name="ngaySinh"></param>
        /// <param name="to_chuc_id"></param>
        /// <returns></returns>
        public nsLaoDong SearchByHoTenaNgaySinh_GanDung(string hoTen, string ngaySinh, int gioiTinh, string to_chuc_id)
        {
            var q = GetToChucIDGioiTinh(to_chuc_id, gioiTinh);
            if (q != null)
            {
                // loc lan dau
                var x_good = q.ToList().Where(x => x.ToChucID == to_chuc_id
                    && !string.IsNullOrEmpty(x.HoTen)
                    && StringUtil.UnsignString(x.HoTen.Trim().ToLower()).Contains(StringUtil.UnsignString(hoTen.Trim().ToLower()))
                    && !string.IsNullOrEmpty(x.NgaySinh)
                    && System.Text.RegularExpressions.Regex.Replace(x.NgaySinh.Trim(), @"\s", "") == System.Text.RegularExpressions.Regex.Replace(ngaySinh.Trim(), @"\s", "")).ToList();

                // A partial name can match several people, so a result is returned only when the
                // match is unique.
                if(x_good.Count()==1)
                    return x_good.FirstOrDefault();
            }
            return null;
        }

        // danh sách tìm kiếm nhân viên tổ chức
        // Search
        public List<nsLaoDong> SearchData(string to_chuc_id, string keyword, int pageIndex, int pageSize, out int total)
        {
            // A keyword shorter than two characters becomes empty, and because every string
            // contains the empty string, the search then returns all of the organisation's
            // employees.
            if (string.IsNullOrEmpty(keyword) || keyword.Length<2)
            {
                keyword = "";
            }
            // The name key is taken before punctuation is stripped, so names are searched with
            // their spaces kept. The code, ID and date fields use the stripped keyword instead, so
            // "12/05/1990" becomes "12051990" for those fields. That stripped keyword is not
            // lowercased.
            var keyword_name = keyword.Trim().ToLower();
            keyword = keyword.Replace(".", string.Empty).Replace(",", string.Empty).Replace(" ", string.Empty).Replace("/", string.Empty);
            var x = Query.Where(o => o.ToChucID == to_chuc_id && (o.HoTen.ToLower().Contains(keyword_name) ||
                                                                o.MasoJALRERO.Contains(keyword) ||
                                                                o.CMND.Contains(keyword) ||
                                                                o.NgaySinh.Contains(keyword)));
            total = x.Count();
            // Pages start at 1, so pageIndex 3 with pageSize 20 skips 40 rows, and total is
            // counted before paging.
            return x.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        // danh sách tìm kiếm nhân viên tổ chức còn còn hiệu lực
        // Search
        public List<nsLaoDong> SearchDataActive(string to_chuc_id, string keyword, string ma_phong_ban, int pageIndex, int pageSize, out int total)
        {
            if (string.IsNullOrEmpty(keyword) || keyword.Length < 2)
            {
                keyword = string.Empty;
            }
            List<string> phong_ban_tic = new List<string>();
            // A missing department, an unknown department or the root department (parent_id "0")
            // clears the filter. Any other department restricts the results to itself and its
            // descendants.
            if (string.IsNullOrEmpty(ma_phong_ban))
            {
                ma_phong_ban = string.Empty;
            }
            else
            {
                InsPhongBan595Service service_phong_ban = IoC.Resolve<InsPhongBan595Service>();
                var p = service_phong_ban.Getbykey(ma_phong_ban);
                if(p!=null)
                {
                    if (p.parent_id == "0")
                    {
                        ma_phong_ban = string.Empty;
                    }
                    else
                    {
                        // lay danh sach phong ban
                        var q = new Queue<string>();
                        q.Enqueue(ma_phong_ban);
                        phong_ban_tic.Add(ma_phong_ban);
                        while (q.Count > 0)
                        {
                            foreach (var c in service_phong_ban.LayDanhSachPhongBanCon(to_chuc_id, q.Dequeue()))
                            {
                                q.Enqueue(c.ID);
                                phong_ban_tic.Add(c.ID);
                            }
                        }
                    }
                } else
                {
                    ma_phong_ban = string.Empty;
                }
               
            }

            // Only rows whose amnd_state is null, empty or "add" count as active.
            var data = Query.Where(o => o.ToChucID == to_chuc_id
                                   && 
                                   (o.amnd_state == null || o.amnd_state == "" || o.amnd_state == "add")
                                   );
            var d_searh = new List<nsLaoDong>();
            keyword = keyword.ToLower().Trim();
            // Filtering happens in memory over every active row of the organisation. Null text
            // fields are set to empty strings on the loaded objects themselves so that the
            // lowercase Contains checks cannot throw.
            foreach(var item in data)
            {
                if (item.HoTen == null)
                    item.HoTen = string.Empty;
                if (item.MasoJALRERO == null)
                    item.MasoJALRERO = string.Empty;
                if (item.CMND == null)
                    item.CMND = string.Empty;
                if (item.NgaySinh == null)
                    item.NgaySinh = string.Empty;
                if (item.MaPhongBan == null)
                    item.MaPhongBan = string.Empty;
                // nếu có thông tin tìm kiếm phù hợp
                if(item.HoTen.ToLower().Contains(keyword)   
                    || item.MasoJALRERO.ToLower().Contains(keyword)
                    || item.CMND.ToLower().Contains(keyword)
                    || item.NgaySinh.ToLower().Contains(keyword))
                {
                    // An empty department code here means no department filter applies. Otherwise
                    // the employee's MaPhongBan must be one of the codes collected by the walk.
                    if(string.IsNullOrEmpty(ma_phong_ban))
                    {
                        d_searh.Add(item);
                    } else
                    {
                        var b_add = phong_ban_tic.Exists(t => t == item.MaPhongBan);
                        if(b_add)
                        {
                            d_searh.Add(item);
                        }
                    }
                }

            }

            // Paging is applied to the in-memory result, with the same 1-based page numbering as
            // SearchData.
            total = d_searh.Count();
            return d_searh.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public List<nsLaoDong> GetListSyncEmployee(string to_chuc_id, int pageIndex, int pageSize, out int total)
        {
            // Selects employees whose DaDongBo flag is false or not set, meaning they are not yet
            // marked as synced.
            var x = Query.Where(o => o.ToChucID == to_chuc_id && (o.DaDongBo.Value == false || o.DaDongBo == null));
            total = x.Count();
            return x.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public bool UpdateEmployeeByListID(List<Guid> listID)
        {
            var b_ok = true;

            // A null or empty list returns true without running any SQL.
            if (listID == null || listID.Count <= 0)
                return b_ok;

            nsLaoDong emp_tem = new nsLaoDong();
            PropertyDefault<nsLaoDong> name = new PropertyDefault<nsLaoDong>();


            // Unlike DeleteAll, this reads the real root table name from the NHibernate persister
            // for an empty employee instance.
            var table_name = ((NHibernate.Persister.Entity.AbstractEntityPersister)NHibernateSession.GetSessionImplementation().GetEntityPersister(null, emp_tem)).RootTableName;

            // Sets the sync flag to 1, sets the modification, creation and amendment dates to the
            // database's current time, and sets amnd_state to 'mdlq' for every listed ID. The
            // column names for the flag and the ID come from NameProperty applied to property
            // expressions.
            var sql = "update {0} set " + name.NameProperty(m => m.DaDongBo) + "=1";
            sql += @" ,ngaySuaCuoi = getdate() ,ngaySua = getdate() , ngayTao = getdate(), amnd_state = 'mdlq', amnd_date = getdate() ";
            sql = string.Format(sql, table_name);
            sql += " where " + name.NameProperty(m => m.ID) + " in (@ID)";
            var rs = this.ExcuteNonQuery(sql, false, false, new SQLParam("@ID", listID.ToArray()));
            // The result of the update is not inspected, and the method returns true on every
            // path.
            return b_ok;
        }

        // GetByMaSoJALRERO from SoSoJALREROHienCo
        public nsLaoDong GetItem_BySoSoJALRERO(string soSoJALRERO, string to_chuc_id)
        {
            // This uses the same unique-match rule as GetItem_ByMaSoJALRERO, but matches on
            // SoSoJALREROHienCo.
            var q = GetToChucID(to_chuc_id).Where(x => x.SoSoJALREROHienCo == soSoJALRERO);
            if (q.Count() == 1)
            {
                return q.FirstOrDefault();
            }
            return null;
        }

        // lay danh sach nhan vien
        public List<nsLaoDong> GetListAll(string tochucid, int pageIndex, int pageSize, out int total)
        {
            // Pages all employees of the organisation with 1-based pages and reports the unpaged
            // total.
            var q = Query.Where(x => x.ToChucID == tochucid);
            total = q.Count();
            return q.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }
    }
}
