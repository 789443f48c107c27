using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using FX.Core;
using LORSANIA.Data;

namespace JALRERO.Services.Implements
{
    internal class nsQuaTrinhDongService : BaseService<nsQuaTrinhDong, string>, InsQuaTrinhDongService
    {
        public nsQuaTrinhDongService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Ngừng hoạt động
        /// </summary>
        /// <param name="id"></param>
        /// <param name="toChucId"></param>
        /// <param name="taiKhoan"></param>
        /// <returns></returns>
        public nsQuaTrinhDong InActive(string id, string toChucId, string taiKhoan)
        {
            var ins = Getbykey(id);
            if (ins != null)
            {
                ins.amnd_officer = taiKhoan;
                ins.amnd_date = DateTime.Now;
                ins.amnd_state = "I"; //Không hoạt động
                ins.amnd_type = "5"; //Xóa
                Update(ins);
                return ins;
            }
            else
                return null;
        }

        /// <summary>
        /// Lấy lịch sử đóng
        /// </summary>
        /// <param name="nhan_su_id"></param>
        /// <param name="toChucId"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<nsQuaTrinhDong> LayQuaTrinhDong(string nhan_su_id, string toChucId, int pageIndex, int pageSize, out int total)
        {
            var tmp = (from x in Query
                       where x.nhan_su_id == nhan_su_id //Nhân sự
                          && x.amnd_state == "A" //Còn hoạt động
                          && x.to_chuc_id == toChucId//Lọc theo Cơ quan JALRERO
                       select x);
            total = tmp.Count();
            return (tmp.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID)).Skip(pageIndex * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// Lấy lịch sử đóng
        /// </summary>
        /// <param name="nhan_su_id"></param>
        /// <param name="toChucId"></param>
        /// <returns></returns>
        public nsQuaTrinhDong LayQuaTrinhDong(string nhan_su_id, string toChucId)
        {
            List<nsQuaTrinhDong> tmp = new List<nsQuaTrinhDong>();
            tmp = (from x in Query
                   where x.nhan_su_id == nhan_su_id //Nhân sự
                      && x.amnd_state == "A" //Còn hoạt động
                      && x.to_chuc_id == toChucId//Lọc theo Cơ quan JALRERO
                   orderby x.amnd_date
                   select x).ToList();
            if (tmp.Count > 1)
            {
                return tmp.LastOrDefault();
            }
            else
                return tmp.FirstOrDefault();
        }

        /// <summary>
        /// Lấy lịch sử đóng
        /// </summary>
        /// <param name="nhan_su_id"></param>
        /// <param name="toChucId"></param>
        /// <returns></returns>
        public List<nsQuaTrinhDong> LayListQuaTrinhDong(string nhan_su_id, string toChucId)
        {
            var tmp = (from x in Query
                       where x.nhan_su_id == nhan_su_id //Nhân sự
                          && x.amnd_state == "A"
                          && x.to_chuc_id == toChucId
                       orderby x.amnd_date
                       select x);
            return tmp.OrderByDescending(x => x.ngay_bat_dau).ToList();
        }

        /// <summary>
        /// Delete By NhanSuId
        /// </summary>
        /// <param name="nhanSuId"></param>
        public void Delete_ByNhanSuId(string nhanSuId)
        {
            var dataDelete = Query.Where(c => c.nhan_su_id == nhanSuId);
            foreach (var item in dataDelete)
            {
                Delete(item);
            }
        }

        public bool HasQuaTrinhDongValues(nsQuaTrinhDong nsQuaTrinhDong, string nhan_su_id, string toChucId)
        {
            var qt = (from x in Query
                      where x.nhan_su_id == nhan_su_id //Nhân sự
                      && x.amnd_state == "A" //Còn hoạt động
                      && x.to_chuc_id == toChucId//Lọc theo Cơ quan JALRERO
                      orderby x.amnd_date
                      select x).OrderByDescending(e => e.amnd_date).FirstOrDefault();

            if (qt != null)
            {
                List<string> value = new List<string>();
                value.Add("ID");
                value.Add("amnd_date");
                value.Add("amnd_state");
                value.Add("amnd_officer");
                value.Add("amnd_prev");
                value.Add("amnd_type");
                value.Add("to_chuc_id");
                value.Add("nhan_su_id");
                value.Add("ngay_bat_dau");
                return ObjectUtil.PublicInstancePropertiesCompare(qt, nsQuaTrinhDong, true, value.ToArray());
            }
            else
                return false;
        }
    }
}
