/*
 * Queries and copies tkD02TS records of one declaration period (dot_ke_khai_id) and organisation,
 * and only rows whose amnd_state is "A" count. Several queries narrow rows to phuong_an codes
 * taken from ListPhuongAn.Giam entries of type GiaDinh, sometimes only those with hasCamKetTraThe
 * Yes, plus the GDGV_Cu code. Some of them then split the rows by tra_the. Copy duplicates a
 * period's rows into another period page by page, and copies each row's linked tkTK1TS record
 * through the resolved ItkTK1TSService, pointing the copy at the new row's ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORSANIA.Data;
using JALRERO.Core.Domain;
using JALRERO.Core;
using JALRERO.Core.Interfaces;
using FX.Core;
using JALRERO.Enum;

namespace JALRERO.Services.Implements
{ 
    public class tkD02TSService : tkServiceBase<tkD02TS, string>, ItkD02TSService
    {
        public tkD02TSService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        /// <summary>
        /// pageIndex is 1-based: pageIndex 3 with pageSize 20 skips 40 rows and takes the next 20.
        /// total gets the full match count, and when it is zero an empty list is returned without
        /// running the page query.
        /// </summary>
        public List<tkD02TS> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total)
        {
            var q = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
            total = q != null ? q.Count() : 0;
            if(total == 0)
                return new List<tkD02TS>();
            // Newest amnd_date comes first, and ID breaks ties so the row order stays the same
            // from one page to the next.
            return q.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public bool HasData(string dotId, string maQuyTrinh, string toChucId)
        {
            return Query.Any(x => x.dot_ke_khai_id == dotId && x.ma_quy_trinh == maQuyTrinh && x.to_chuc_id == toChucId && x.amnd_state == "A");
        }

        public List<tkD02TS> LayDSTraTheTheoDotKeKhai(string dotId, string congTyID)
        {
            var lstPhuongAn = ListPhuongAn.Giam.Where(c => c.Loai == LoaiPhuongAn.GiaDinh).Select(c => c.ma).ToList();
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A" && x.tra_the == true 
                && (lstPhuongAn.Contains(x.phuong_an) || x.phuong_an ==  PhuongAn.GDGV_Cu.ToString())).ToList();
        }

        /// <summary>
        /// Unlike LayDSTraTheTheoDotKeKhai, only GiaDinh plans with hasCamKetTraThe Yes count here.
        /// </summary>
        public List<tkD02TS> LayDSTraTheTheoDotKeKhaiPhuongAn(string dotId, string congTyID)
        {
            var lstPhuongAn = ListPhuongAn.Giam.Where(c => c.Loai == LoaiPhuongAn.GiaDinh && c.hasCamKetTraThe == HasCamKetTraThe.Yes).Select(c => c.ma).ToList();
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A" && x.tra_the == true
                && (lstPhuongAn.Contains(x.phuong_an) || x.phuong_an == PhuongAn.GDGV_Cu.ToString())).ToList();
        }

        /// <summary>
        /// Uses the same plan set as LayDSTraTheTheoDotKeKhaiPhuongAn, but keeps rows with tra_the
        /// false.
        /// </summary>
        public List<tkD02TS> LayDSKhongTraTheTheoDotKeKhai(string dotId, string congTyID)
        {
            var lstPhuongAn = ListPhuongAn.Giam.Where(c => c.Loai == LoaiPhuongAn.GiaDinh && c.hasCamKetTraThe == HasCamKetTraThe.Yes).Select(c => c.ma).ToList();
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A" && x.tra_the == false 
                && (lstPhuongAn.Contains(x.phuong_an) || x.phuong_an == PhuongAn.GDGV_Cu.ToString())).ToList();
        }

        /// <summary>
        /// Counts every matching row, whatever tra_the holds.
        /// </summary>
        public int CountBaoGiam(string dotId, string congTyID)
        {
            var lstPhuongAn = ListPhuongAn.Giam.Where(c => c.Loai == LoaiPhuongAn.GiaDinh).Select(c => c.ma).ToList();
            return Query.Count(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A" 
                && (lstPhuongAn.Contains(x.phuong_an) || x.phuong_an == PhuongAn.GDGV_Cu.ToString()));
        }

        public bool HasDataBaoGiam(string dotId, string toChucId)
        {
            return CountBaoGiam(dotId, toChucId) > 0;
        }

        public bool HasDataTraThe(string dotId, string toChucId)
        {
            var lstPhuongAn = ListPhuongAn.Giam.Where(c => c.Loai == LoaiPhuongAn.GiaDinh).Select(c => c.ma).ToList();
            return Query.Any(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == toChucId && x.amnd_state == "A"
                && x.tra_the == true && (lstPhuongAn.Contains(x.phuong_an) || x.phuong_an == PhuongAn.GDGV_Cu.ToString()));
        }

        /// <summary>
        /// Filters by ma_quy_trinh and the commitment plan set but, unlike HasDataTraThe, does not
        /// test tra_the.
        /// </summary>
        public bool HasDataTraThebyQuyTrinh(string dotId, string maQuyTrinh, string toChucId)
        {
            var lstPhuongAn = ListPhuongAn.Giam.Where(c => c.Loai == LoaiPhuongAn.GiaDinh && c.hasCamKetTraThe == HasCamKetTraThe.Yes).Select(c => c.ma).ToList();
            return Query.Any(x => x.dot_ke_khai_id == dotId && x.ma_quy_trinh == maQuyTrinh && x.to_chuc_id == toChucId && x.amnd_state == "A"
                && (lstPhuongAn.Contains(x.phuong_an) || x.phuong_an == PhuongAn.GDGV_Cu.ToString()));
        }

        /// <summary>
        /// pa is the caller's own list of phuong_an codes, and an empty list matches no row.
        /// </summary>
        public List<tkD02TS> LayDSPhuongAnTheoDotKeKhai(string dotId, string congTyID, List<string> pa)
        {
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A" && pa.Contains(x.phuong_an)).ToList();
        }

        /// <summary>
        /// Reads source rows in ID order, 50 at a time. For example, 120 rows give pages of 50, 50
        /// and 20, after which index reaches 120 and the loop ends.
        /// </summary>
        public override void Copy(string dotNguon, string dotDich, string toChucId, string taiKhoan, string importType)
        {
            var FX_tkTK1TS = FX.Core.IoC.Resolve<ItkTK1TSService>();
            var q = Query.Where(x => x.dot_ke_khai_id == dotNguon && x.to_chuc_id == toChucId && x.amnd_state == "A").OrderBy(x => x.ID);
            int total = q.Count();
            if (total == 0)
                return;
            int pageIndex = 1, pageSize = 50;
            var lst = q.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
            int index = 0;
            // With REPLACE, InActive runs for the target period in both services before copying
            // starts, so it cannot touch the copies made below.
            if (importType == data_import_type.REPLACE.ToString()) {
                InActive(dotDich, toChucId, taiKhoan);
                FX_tkTK1TS.InActive(dotDich, toChucId, taiKhoan);
            }
            while(index < total)
            {
                foreach (var item in lst)
                {
                    // The clone gets a new GUID ID, the caller as officer, the current time, state
                    // "A" and the target organisation and period, so it is stored as a separate
                    // active row.
                    var Item = (tkD02TS)item.Clone();
                    Item.ID = Guid.NewGuid().ToString();                   
                    Item.amnd_officer = taiKhoan;
                    Item.amnd_date = DateTime.Now;
                    Item.amnd_state = "A";                  
                    Item.to_chuc_id = toChucId;
                    Item.dot_ke_khai_id = dotDich;
                    // The linked tkTK1TS is looked up by the source row's ID. Its copy gets
                    // reference_id set to the new row's ID, so the link carries over into the
                    // target period.
                    var tk1 = FX_tkTK1TS.LayTheoRefId(item.ID, item.to_chuc_id);
                    if (tk1 != null)
                    {
                        var tk1_new = (tkTK1TS)tk1.Clone();
                        tk1_new.ID = Guid.NewGuid().ToString();
                        tk1_new.amnd_officer = taiKhoan;
                        tk1_new.amnd_date = DateTime.Now;
                        tk1_new.amnd_state = "A";
                        tk1_new.to_chuc_id = toChucId;
                        tk1_new.dot_ke_khai_id = dotDich;
                        tk1_new.reference_id = Item.ID;
                        FX_tkTK1TS.CreateNew(tk1_new);
                    }
                    CreateNew(Item);
                     
                }
                index += lst.Count;
                pageIndex +=  1;
                // The next page is fetched only while rows remain, so no query runs after the last
                // page.
                if (index < total)
                    lst = q.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
            }
        }

        /// <summary>
        /// Returns the first active row whose reference_id matches, or null.
        /// </summary>
        public tkD02TS LayTheoRefId(string idReferences, string congTyID)
        {
            return Query.FirstOrDefault(x => x.to_chuc_id == congTyID && x.reference_id == idReferences && x.amnd_state == "A");
        }
    }
}
