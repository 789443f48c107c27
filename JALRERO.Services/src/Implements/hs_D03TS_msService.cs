using System.Linq;
using System.Windows.Forms;
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using LORSANIA.Data;
using NHibernate;
using FX.Core;
namespace JALRERO.Services.Implements
{
    /// <summary>
    /// Xử lý business của hồ sơ kê khai, đăng ký, giảm lao động
    /// </summary>
    public class hs_D03TS_msService : BaseService<hs_D03TS_ms, string>, Ihs_D03TS_msService
    {
        #region Biến và hàm khởi tạo

        public hs_D03TS_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        #endregion

        #region

        /// <summary>
        /// This field is static and per thread, so all instances on one thread share it. Each method reassigns it, and the
        /// using block disposes the session at the end.
        /// </summary>
        [System.ThreadStatic]
        private static ISession _mySession;
        public hs_D03TS_ms Load_hs_d03ts_ms(string dot_ke_khai_id, string loai_ho_so, string id_don_vi)
        {
            return Query.FirstOrDefault(c => c.dot_ke_khai_id == dot_ke_khai_id && c.IdCongTy == id_don_vi && c.LoaiHoSo == loai_ho_so);
        }

        /// <summary>
        /// Get chi tiết hồ sơ Kê khai
        /// </summary>
        /// <param name="dot_ke_khai_id">mã của đợt kê khai</param>
        /// <param name="loai_ho_so">Loại hồ sơ kê khai 099-DSHK</param>
        /// <param name="id_don_vi">mã của đơn vị</param>
        public hs_D03TS_ms Get(string dot_ke_khai_id, string loai_ho_so, string id_don_vi)
        {
            // This uses the same filter as Load_hs_d03ts_ms. It returns null when nothing matches.
            // If several headers share the period, company and file type, the unordered query does
            // not say which one comes back.
            return Query.FirstOrDefault(c => c.dot_ke_khai_id == dot_ke_khai_id && c.IdCongTy == id_don_vi && c.LoaiHoSo == loai_ho_so);
        }

        /// <summary>
        /// Thêm hồ sơ biến động
        /// </summary>
        /// <param name="hsD03TsMs">Hồ sơ kê khai</param>
        public void Add_hs_d03ts_ms(hs_D03TS_ms hsD03TsMs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                this.CreateNew(hsD03TsMs);
                CommitChanges();
                _mySession.Flush();
            }

        }

        /// <summary>
        /// Cập nhật hồ sơ kê khai
        /// </summary>
        /// <param name="hsD03TsMs">Hồ sơ kê khai</param>
        public void Update_hs_d03ts_ms(hs_D03TS_ms hsD03TsMs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Update(hsD03TsMs);
                this.CommitChanges();
                _mySession.Flush();
            }

        }

        /// <summary>
        /// Xoa nguồn dữ liệu trên hồ sơ kê khai
        /// </summary>
        /// <param name="idRef">Mã của hồ sơ kê khai</param>
        /// <param name="doiTuong">Đối Tượng lao động</param>
        public void Delete_hs_d03ts_ms(int idRef, int doiTuong)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                //xoa
                var q = _mySession.CreateQuery(@"delete hs_D03TS_ms as hs where hs.IdRef = :idref and hs.LoaiHoSo = :doituong");
                q.SetInt32("idref", idRef);
                q.SetString("doituong", doiTuong.ToString("D3"));
                q.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }

        }

        /// <summary>
        /// Xoa toàn bộ nguồn dữ liệu trên hồ sơ kê khai
        /// </summary>
        /// <param name="idRef">Mã của hồ sơ kê khai</param>
        public void DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                //xoa
                var q = _mySession.CreateQuery(@"delete hs_D03TS_ms as hs where hs.IdRef = :idref");
                q.SetInt32("idref", idRef);
                q.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }

        }

        /// <summary>
        /// Xoá
        /// </summary>
        /// <param name="idRef">Mã của hồ sơ kê khai</param>
        /// <param name="phan">Biến phần của bảng hs_D03TS_ms</param>
        string Ihs_D03TS_msService.DeleteAll(int idRef, string phan)
        {
            // This is an explicit interface member, so callers reach it only through
            // Ihs_D03TS_msService. It removes just the first header matching IdRef and phan,
            // returns that header's ID, or returns null if none matched.
            var data = Query.FirstOrDefault(c => c.IdRef == idRef && c.LoaiHoSo == phan);
            if (data != null)
            {
                var idhs = data.ID;
                Delete(data);
                return idhs;
            }
            return null;
        }

        #endregion
    }
}
