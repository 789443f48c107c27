using System.Collections.Generic;
using System.Linq;
using LORSANIA.Data;
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using NHibernate;
using NHibernate.Linq;
using FX.Core;
namespace JALRERO.Services.Implements
{
    /// <summary>
    /// Chuyển dữ liệu từ XMLDocument sang entity
    /// </summary>
    public class hs_D03TS_dtService : BaseService<hs_D03TS_dt, string>, Ihs_D03TS_dtService
    {
        public hs_D03TS_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        #region

        /// <summary>
        /// Hàm kiểm tra hồ sơ đăng ký nguồn dữ liệu từ XMLDocument
        /// </summary>
        /// <param name="id_don_vi">mã của đơn vị</param>
        /// <param name="dot_ke_khai_id">mã của đợt kê khai</param>
        /// <param name="loai_ho_so">Loại hồ sơ goi idref ở bảng hs_D03Tm_ms</param>
        public bool HasData(string id_don_vi, string dot_ke_khai_id, string loai_ho_so) 
        {
            // A null or empty file type skips the header lookup and returns false, so no query
            // runs.
            if (!string.IsNullOrEmpty(loai_ho_so))
            {
                //lấy id của hồ sơ đăng ký biến động
                var hs = FX.Core.IoC.Resolve<Ihs_D03TS_msService>()
                        .Get(dot_ke_khai_id, loai_ho_so, id_don_vi);
                // If no header exists for this period, file type and company, the result is false
                // even when detail rows exist.
                if (hs != null)
                {
                    // Detail rows link to their header only through IdMas. IdMas is converted to a
                    // string and compared with the header ID found above. A row whose IdMas
                    // doesn't match the header's ID is not counted, even if its company and period
                    // match.
                    return Query.Where(x => x.to_chuc_id == id_don_vi && x.dot_ke_khai_id == dot_ke_khai_id && x.IdMas.ToString() == hs.ID).Any();
                }

            }
            return false;
        }

        /// <summary>
        /// Hàm lấy danh sách nguồn dữ liệu trong phần resource
        /// </summary>
        /// <param name="idCongTy">mã của công ty</param>
        /// <param name="dot_ke_khai_id">mã của đợt kê khai</param>
        /// <param name="loai_ho_so">Loại hồ sơ voi idref ở bảng hs_D03Tm_ms</param>
        public List<hs_D03TS_dt> Load_hs_d03ts_dt(string idCongTy, string dot_ke_khai_id, string loai_ho_so) 
        {
            // Here the file type is matched against DT directly, with no header lookup. An empty
            // result is an empty list.
            return Query.Where(c => c.dot_ke_khai_id == dot_ke_khai_id && c.DT == loai_ho_so && c.IdCongTy == idCongTy).ToList();
        }

        /// <summary>
        /// Hàm lấy danh sách nguồn dữ liệu theo đợt kê khai và phần cha
        /// </summary>
        /// <param name="dot_ke_khai_id">mã của đợt kê khai</param>
        /// <param name="idCha">Loại phần trong đợt kê khai</param>
        public List<hs_D03TS_dt> GetList(string dot_ke_khai_id, string idCha)
        {
            return Query.Where(c => c.dot_ke_khai_id == dot_ke_khai_id && c.IdMas == idCha).ToList();
        }

        /// <summary>
        /// This field is static and per thread, so all instances on one thread share it. Each method below points it at a fresh
        /// session, and the using block disposes that session when the method ends.
        /// </summary>
        [System.ThreadStatic]
        private static ISession mySession;
        /// <summary>
        /// Hàm thêm danh sách nguồn dữ liệu
        /// </summary>
        /// <param name="list_hs_d03ts_dt">danh sách nguồn dữ liệu </param>
        public void Add_hs_d03ts_dt(List<hs_D03TS_dt> list_hs_d03ts_dt)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // An empty list still reaches CommitChanges and Flush.
                foreach (var entity in list_hs_d03ts_dt)
                {
                    //add new
                    this.CreateNew(entity);
                }
                CommitChanges();
                mySession.Flush();
            }

        }

        /// <summary>
        /// Hàm update danh sách nguồn dữ liệu
        /// </summary>
        /// <param name="list_hs_d03ts_dt">danh sách nguồn dữ liệu </param>
        public void Update_hs_d03ts_dt(List<hs_D03TS_dt> list_hs_d03ts_dt)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var entity in list_hs_d03ts_dt)
                {
                    //update
                    mySession.Update(entity);
                }
                CommitChanges();
                mySession.Flush();
            }

        }

        /// <summary>
        /// Hàm xóa danh sách nguồn dữ liệu
        /// </summary>
        /// <param name="listId">danh sách id người lao động</param>
        public void Delete_hs_d03ts_dt(List<int> listId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    //xoa nguồn dữ liệu
                    var q = mySession.CreateQuery(@"delete hs_D03TS_dt as hs where hs.ID = :id");
                    q.SetInt32("id", id);
                    q.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }

        }

        /// <summary>
        /// Hàm xóa tất cả nguồn dữ liệu trong 1 đợt kê khai
        /// </summary>
        /// <param name="idRef">id với hs_D03Tm_ms bảng hồ sơ đăng ký</param>
        /// <param name="doituong">đối tượng ví dụ 099,298,487,423</param>
        public void DeleteAll_hs_d03ts_dt(int idRef, string doituong)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                //xoa
                var q = mySession.CreateQuery(@"delete hs_D03TS_dt as hs where hs.IdRef = :idref and hs.DT = :dt");
                q.SetInt32("idref", idRef);
                q.SetString("dt", doituong);
                q.ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }

        }

        /// <summary>
        /// Hàm xóa tất cả nguồn dữ liệu trong 1 đợt kê khai
        /// </summary>
        /// <param name="idRef">id với hs_D03Tm_ms bảng hồ sơ đăng ký</param>
        /// <param name="doituong">đối tượng ví dụ 099 - NLD</param>
        public void DeleteAll(string idRef, int doituong)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                //xoa
                var q = mySession.CreateQuery(@"delete hs_D03TS_dt as hs where hs.IdRef = :idref and hs.DT = :dt");
                q.SetString("idref", idRef);
                q.SetString("dt", doituong.ToString("D3"));
                q.ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }

        }

        /// <summary>
        /// Load danh sách nguồn dữ liệu theo ID đơn vị biết trước ngày tháng tỏng đợt kê khai và loại hồ sơ (giống bộ trước idRef)
        /// </summary>
        /// <param name="id_don_vi">mã của đơn vị</param>
        /// <param name="dot_ke_khai_id">Ma đợt tỏng đợt kê khai</param>
        /// <param name="loai_ho_so">Loại hồ sơ voi idref ở bảng hs_D03Tm_ms</param>
        /// <returns>Danh sách hs_D03TS_dt</returns>
        public IList<hs_D03TS_dt> GetAll_hs_d03tsdt_ByIDRef(string id_don_vi, string dot_ke_khai_id, string loai_ho_so)
        {
            if (!string.IsNullOrEmpty(loai_ho_so))
            {
                //lấy id của hồ sơ đăng ký biến động
                var hs = FX.Core.IoC.Resolve<Ihs_D03TS_msService>()
                        .Get(dot_ke_khai_id, loai_ho_so, id_don_vi);
                if (hs != null)
                {
                    // Detail rows are matched by header ID here, not by DT. Every path returns a
                    // list and never null: an empty list when the file type is missing or no
                    // header is found.
                    return Query.Where(x => x.to_chuc_id == id_don_vi && x.dot_ke_khai_id == dot_ke_khai_id && x.IdMas.ToString() == hs.ID).ToList();
                }
                else return new List<hs_D03TS_dt>();
            }
            else return new List<hs_D03TS_dt>();
        }

        /// <summary>
        /// Ham update nguồn dữ liệu bảng hs_D03TS_dt
        /// </summary>
        /// <param name="hs">bản ghi cần update</param>
        public void Update_hs_d03ts_dt(hs_D03TS_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Every single-record update overwrites the caller's Loai with "DTK". The list
                // overload does not set Loai.
                hs.Loai = "DTK";
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        /// <summary>
        /// Ham add nguồn dữ liệu bảng hs_D03TS_dt
        /// </summary>
        /// <param name="hs">bản ghi cần add</param>
        public void Add_hs_d03ts_dt(hs_D03TS_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Every single-record add sets Loai to "DTK" whatever the caller passed. The list
                // overload adds through CreateNew and leaves Loai as given.
                hs.Loai = "DTK";
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        /// Ham xoa các bản ghi trong bảng hs_D03TS_dt theo hồ sơ
        /// </summary>
        /// <param name="idRef">id của bảng hs_D03Tm_ms</param>
        public void DeleteAll(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                //xoa
                var q = mySession.CreateQuery(@"delete hs_D03TS_dt as hs where hs.IdRef = :idRef");
                // This removes every detail row of the header, whatever its DT.
                q.SetInt32("idRef", idRef);
                q.ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }

        /// <summary>
        /// Ham xoa danh sách bản ghi trong bảng hs_D03TS_dt
        /// </summary>
        /// <param name="idRef">id của bảng hs_D03Tm_ms</param>
        /// <param name="idCha">Loại phần trong đợt kê khai</param>
        public void DeleteAll(int idRef, string idCha)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Rows are loaded first, then removed one at a time through the base Delete by ID,
                // rather than with one bulk HQL delete.
                IList<hs_D03TS_dt> dsdt =
                 Query.Where(c => c.IdRef == idRef && c.IdMas == idCha).ToList();

                foreach (var item in dsdt)
                {
                    Delete(item);
                }
                
            }
        }

        #endregion
    }
}
