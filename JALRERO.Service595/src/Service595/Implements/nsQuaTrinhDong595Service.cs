/*
 * Reads and deletes records tied to one staff member through NhanSuID: all of them, the one with
 * the latest start date, or deletion of every one.
 */
using JALRERO.Interfaces595;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using JALRERO.Core595.Domain;

namespace JALRERO.Service595.Implements
{
    public class nsQuaTrinhDong595Service : BaseService<nsQuaTrinhDong595, Guid>, InsQuaTrinhDong595Service
    {
        public void Delete_ByNhanSuID(Guid nhan_su_id )
        {

            var list = Query.Where(t => t.NhanSuID == nhan_su_id);
            // Each record is deleted individually while the query results are being enumerated.
            foreach (var item in list)
            {
                Delete(item);
            }

        }
        public List<nsQuaTrinhDong595> GetAll_ByNhanSuID(Guid nhan_su_id)
        {
            return Query.Where(t => t.NhanSuID == nhan_su_id).ToList();
        }
        public nsQuaTrinhDong595 GetOne_ByNhanSuID(Guid nhan_su_id)
        {
            var list = new List<nsQuaTrinhDong595>();

            // Sorting by NgayBatDau in descending order puts the latest start first, and
            // FirstOrDefault returns null when the staff member has no records.
            list= Query.Where(t => t.NhanSuID == nhan_su_id).OrderByDescending(t =>t.NgayBatDau).ToList();

            return list.FirstOrDefault();
        }
    }
}
