/*
 * Holds a procedure's codes, name, icon, type, selection flag, attachment names and its
 * declaration forms (as UI controls and as data models), and builds a combined display label.
 */
using System;
using System.Collections.Generic;

namespace JALRERO.Core595.Model
{
    public class ThuTuc : IThuTuc
    {

        public string maHienThi { get; set; }

        public string maThuTuc { get; set; }

        public List<UCcontrolToKhai> danhSachToKhaiGiaoDien { get; set; }
        public List<ToKhai> danhSachToKhai { get; set; }

        public string[] danhSachGuiKem { get; set; }
        public string tenThuTuc { get; set; }
        public string urlIcon { get; set; }
        public string loai { get; set; }
        public bool chon { get; set; }
        public string tenThuTucChon
        {
            get {
                // Uses maHienThi when it is non-empty, otherwise falls back to maThuTuc; e.g.
                // maHienThi "" with maThuTuc "01" and tenThuTuc "Abc" yields "(01) Abc".
                return String.Format("({0}) {1}", String.IsNullOrEmpty(maHienThi) ? maThuTuc : maHienThi, tenThuTuc);
            }
            // Assigned values are discarded, so the label is always derived from the current
            // fields.
            set { }
        }

        public string tenVietTat { get; set; }

        public ThuTuc()
        {
            // set default
            tenThuTuc = "";
            // Collections start empty rather than null, so callers can add to or iterate them
            // straight away.
            danhSachToKhaiGiaoDien = new List<UCcontrolToKhai>();
            danhSachToKhai = new List<ToKhai>();
            danhSachGuiKem = new string[]{};
        }
    }

}
