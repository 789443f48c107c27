/*
 * Fills the grid's rows for one page of employees who left. TimKiemLaoDong runs inside a waiting
 * form and reads the current unit's records with amnd_state "Nghi". It keeps those whose HoTen,
 * MasoJALRERO, CMND or NgaySinh contains the search text and sets _iTotalPage. It then cuts out
 * page iMinPage of _iMaxRow rows and copies each into a LaoDongView in _lstSource. LaoDongView is
 * the row type the grid binds to, its properties becoming the columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using System.Linq.Expressions;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Utils;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSuNghi : UserControl
    {
        /// <summary>
        /// Errors are logged and swallowed: a throw before the new list is made leaves the old
        /// _lstSource, and a throw while filling it leaves a partial page.
        /// </summary>
        private void TimKiemLaoDong()
        {
            int total = 0;
            FLoading1 waitingForm = null;
            waitingForm = new FLoading1();
            waitingForm.ShowOnTop(new Action(() =>
            {
                try
                {
                    // The text is lower-cased and trimmed; when it is empty, Contains("") is true
                    // for every record, so all of them pass the filter.
                    string txt = txtSearch.Text.ToLower();
                    txt = string.IsNullOrEmpty(txt) ? "" : txt.Trim();
                    var temp = svLaoDong.Query.Where(n => n.ToChucID == CurrentContext.ThongTinChung.IdDonVi && n.amnd_state == "Nghi");
                    List<nsLaoDong> listFiltered = new List<nsLaoDong>();
                    foreach (var item in temp)
                    {
                        // Nulls are replaced with empty strings on the loaded records themselves,
                        // so ToLower below never meets null.
                        if (item.HoTen == null) item.HoTen = string.Empty;
                        if (item.MasoJALRERO == null) item.MasoJALRERO = string.Empty;
                        if (item.CMND == null) item.CMND = string.Empty;
                        if (item.NgaySinh == null) item.NgaySinh = string.Empty;
                        if (item.HoTen.ToLower().Contains(txt)
                            || item.MasoJALRERO.ToLower().Contains(txt)
                            || item.CMND.ToLower().Contains(txt)
                            || item.NgaySinh.ToLower().Contains(txt))
                            listFiltered.Add(item);
                    }
                    total = listFiltered.Count();
                    // Ceiling division with at least one page: 45 records at 20 per page give (45
                    // + 19) / 20 = 3 pages, and 0 records give 1; _iMaxRow must be positive.
                    _iTotalPage = Math.Max(1, (total + _iMaxRow - 1) / _iMaxRow);
                    // Page 3 of 20 rows skips 40 and takes up to 20; a page past the end yields an
                    // empty list.
                    listFiltered = listFiltered.Skip((iMinPage - 1) * _iMaxRow).Take(_iMaxRow).ToList();
                    _lstSource = new List<LaoDongView>();

                    foreach (var item in listFiltered)
                    {
                        var itemView = new LaoDongView();
                        item.ConvertOneParent<nsLaoDong, LaoDongView>(itemView);
                        // Rounds to four decimals, sending exact midpoints to the even digit.
                        itemView.TienLuong = Math.Round(itemView.TienLuong, 4, MidpointRounding.ToEven);
                        _lstSource.Add(itemView);
                    }
                }
                catch (Exception ex)
                {
                    ex.LogExceptionToFile();
                }
                finally
                {
                    // Closing in finally makes the waiting form go away after a failure as well.
                    this.MyInvoke(() =>
                    {
                        waitingForm.Close();
                    });
                }
            }), () => false);
        }
    }
    /// <summary>
    /// Restore and Delete give the grid the two columns that LoadGrid and the layout handler turn
    /// into buttons; the other properties hold the employee data copied in by ConvertOneParent.
    /// </summary>
    public class LaoDongView
    {
        private string _restore;
        public string Restore { get => _restore; set => _restore = value; }

        private string _delete;
        public string Delete
        {
            get
            {
                return _delete;
            }

            set
            {
                _delete = value;
            }
        }

        private Guid _ID;

        public Guid ID
        {
            get
            {
                return _ID;
            }

            set
            {
                _ID = value;
            }
        }

        private string _HoTen;
        public string HoTen
        {
            get
            {
                return _HoTen;
            }

            set
            {
                _HoTen = value;
            }
        }

        private string _MasoJALRERO;
        public string MasoJALRERO
        {
            get
            {
                return _MasoJALRERO;
            }

            set
            {
                _MasoJALRERO = value;
            }
        }

        private string _NgaySinh;
        public string NgaySinh
        {
            get
            {
                return _NgaySinh;
            }

            set
            {
                _NgaySinh = value;
            }
        }

        private string _CMND;
        public string CMND
        {
            get
            {
                return _CMND;
            }

            set
            {
                _CMND = value;
            }
        }

        private string _ChucVu;
        public string ChucVu
        {
            get
            {
                return _ChucVu;
            }

            set
            {
                _ChucVu = value;
            }
        }

        private double _TienLuong;
        public double TienLuong
        {
            get
            {
                return _TienLuong;
            }

            set
            {
                _TienLuong = value;
            }
        }

        public LaoDongView()
        {
        }
    }
}
