/*
 * Abstract base for the data models behind declaration screens: each subclass supplies loading,
 * saving, deleting, Excel import and export, copying and printing, while the base keeps shared
 * state. The constructor fills IdDelete with an empty list and creates one ExcelWrite, so
 * subclasses can use both without null checks. dot_ke_khai and NameToKhai start unset and are
 * assigned by callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.Models
{
    public abstract class BaseModel
    {
        public event Action<object, WriteExcelEventArgs> Reading;
        public List<string> IdDelete;
        public ExcelWrite excelWrite = null;

        public tkDotKeKhai dot_ke_khai { get; set; }
        public string NameToKhai { get; set; } // ten to khai
        
        protected BaseModel()
        {
            IdDelete = new List<string>();
            excelWrite = new ExcelWrite();
        }

        #region Functions
        /// <summary>
        /// Implementations report success through the return value and text through message;
        /// updateProcess is optional and may be null.
        /// </summary>
        public abstract bool Update(string[] deletedId, out string message, Action<int> updateProcess = null);
        public abstract bool UpdateInfo();
        public abstract bool DeleteAll();
        public abstract bool Delete(string[] dsId);
        public abstract Object ImportExcel(DataTable dataTable, bool add_new, Action<int> updateProcess = null);
        public abstract Object CopyData(string id_dot_sao_chep, bool add_new);
        public abstract string ExportExcel(string path, string pathBarCode, string pathChuKy);
        public abstract string ExportExcelDinhKem(string path, string pathBarCode, string pathChuKy, int pageIndex, int pageSize, string soHoSo = "");
        public abstract bool ViewPrint();
        public abstract object LoadData();
        public abstract object LoadInfo();

        #endregion
    }
}
