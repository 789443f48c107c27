/*
 * Generic base for services over tkBase rows, each tied to a period (dot_ke_khai_id) and an
 * organisation (to_chuc_id). It reads rows by ID or by a list of IDs. It deactivates rows by
 * calling SetInActive and then Update, and hard-deletes all of a period's rows. It copies a
 * period's active rows into another period as new rows. The persistence members (Query, Update,
 * Delete, CreateNew) come from BaseService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using JALRERO.Core.Domain;
using JALRERO.Enum;
using LORSANIA.Data;

namespace JALRERO.Services
{
    /// <summary>
    /// Base of the old declaration-form services (ItkService): rows of a period (dot_ke_khai_id) of an
    /// organisation, active while amnd_state is "A"; deactivating sets "I" and amnd_type "5".
    /// </summary>
    public class tkServiceBase<T, Tid> : BaseService<T, Tid> where T : tkBase
    {
        public tkServiceBase(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public virtual T LayTheoId(string id)
        {
            // Returns null when no row has this ID; InActive(id, taiKhoan) relies on that.
            return Query.FirstOrDefault(x => x.ID == id);
        }

        public virtual List<T> LayTheoDanhSachId(string[] lstId)
        {
            // Returns the rows whose ID appears in lstId. An ID with no row is skipped, and an ID
            // repeated in lstId does not repeat the row.
            return Query.Where(x => lstId.Contains(x.ID)).ToList();
        }

        public virtual T InActive(string id, string taiKhoan)
        {
            // An unknown ID returns null and changes nothing. Otherwise the method returns what
            // Update gives back for the changed row.
            var item = LayTheoId(id);
            if (item == null)
                return null;
            SetInActive(item, taiKhoan);
            return Update(item);
        }

        public virtual void InActive(string dotId, string toChucId, string taiKhoan)
        {
            // ToList reads all matching rows before the loop, so each Update runs over a fixed
            // list and not a live query. Each row is updated on its own.
            foreach (var item in Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == toChucId && x.amnd_state == "A").ToList())
            {
                SetInActive(item, taiKhoan);
                Update(item);
            }
        }

        public virtual void Delete(string dotId, string toChucId)
        {
            // Hard delete: unlike InActive, this removes rows in every state, not only active
            // ones.
            foreach (var item in Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == toChucId).ToList())
            {
                Delete(item);
            }
        }

        public virtual bool IsExist(Expression<Func<T, bool>> predicate)
        {
            // Any stops at the first match and never loads the rows.
            return Query.Any(predicate);
        }

        public virtual bool HasData(string dotId, string maQuyTrinh, string toChucId)
        {
            // Counts only active rows for this period, process code and organisation.
            return Query.Any(x => x.dot_ke_khai_id == dotId && x.ma_quy_trinh == maQuyTrinh && x.to_chuc_id == toChucId && x.amnd_state == "A");
        }

        /// <summary>
        /// Chép các dòng còn hoạt động của đợt nguồn sang đợt đích (importType REPLACE: bỏ dữ liệu cũ của đợt đích trước)
        /// </summary>
        public virtual void Copy(string dotNguon, string dotDich, string toChucId, string taiKhoan, string importType)
        {
            // With REPLACE, the target period's active rows are deactivated first. Any other
            // importType adds the copies alongside the target's existing rows.
            if (importType == data_import_type.REPLACE.ToString())
                InActive(dotDich, toChucId, taiKhoan);
            foreach (var item in Query.Where(x => x.dot_ke_khai_id == dotNguon && x.to_chuc_id == toChucId && x.amnd_state == "A").ToList())
            {
                // Each copy is a Clone of a source row with a new GUID ID, new audit fields and
                // the target period. Only the copy's fields are assigned, so the source rows stay
                // in their own period.
                var copy = (T)item.Clone();
                copy.ID = Guid.NewGuid().ToString();
                copy.amnd_officer = taiKhoan;
                copy.amnd_date = DateTime.Now;
                copy.amnd_state = "A";
                copy.dot_ke_khai_id = dotDich;
                CreateNew(copy);
            }
        }

        private static void SetInActive(T item, string taiKhoan)
        {
            // Changes fields only; the caller must call Update to save them.
            item.amnd_officer = taiKhoan;
            item.amnd_date = DateTime.Now;
            item.amnd_state = "I";
            item.amnd_type = "5";
        }
    }
}
