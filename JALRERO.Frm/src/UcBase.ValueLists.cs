/*
 * Refreshes the value lists and name cells of one UltraGrid row from its code cells. Linked cell
 * groups go to UIValueList.GetVlstAuto2 with a Cap level. Each code cell is then paired with its
 * name cell through SetNameFromValueList. Both stages run only while _isLoadValueList is set.
 * ValueListToRow runs last in every case.
 */
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using JALRERO.Frm.Utils;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Utils;
using JALRERO.Core.Domain;
using JALRERO.Enum;

namespace JALRERO.Frm
{
    public partial class UcBase : UserControl
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it stays a
        /// separate frame. With activeCell null, every branch runs: all GetVlstAuto2 calls first,
        /// then all name copies. Otherwise, only branches whose column key matches
        /// activeCell.Column.Key run. Cells are indexed by the keys NameProperty returns, so the
        /// row is expected to carry all of these columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadValueListToRow(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            // With the flag clear, none of the list loads or name copies happen. Control goes
            // straight to ValueListToRow with the same row and cell.
            if (_isLoadValueList)
            {
                // Each guard is the same test. A null activeCell means a full row pass; otherwise
                // the edited column's key is compared with EqualsNew against one code column. For
                // example, editing dia_chi_ma_quan_huyen passes only the guard at 32 and the one
                // at 76.
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.que_quan_ma_tinh_thanh)))
                {
                    // Editing a tinh_thanh cell runs only this Cap.QuanHuyen call for its group.
                    // It passes the group's tinh_thanh and quan_huyen cells and no third cell, so
                    // the Cap.XaPhuong call below does not run for that edit.
                    UIValueList.GetVlstAuto2(ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ma_quan_huyen)], Cap.QuanHuyen, null, null);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.que_quan_ma_quan_huyen)))
                {
                    // A quan_huyen edit passes the same two cells as the Cap.QuanHuyen call, plus
                    // the group's phuong_xa cell, with level Cap.XaPhuong. The dia_chi and ho_khau
                    // groups below repeat this pair with their own cells.
                    UIValueList.GetVlstAuto2(ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ma_quan_huyen)], Cap.XaPhuong, ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ma_phuong_xa)], null);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.dia_chi_ma_tinh_thanh)))
                {
                    UIValueList.GetVlstAuto2(ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ma_quan_huyen)], Cap.QuanHuyen, null, null);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.dia_chi_ma_quan_huyen)))
                {
                    UIValueList.GetVlstAuto2(ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ma_quan_huyen)], Cap.XaPhuong, ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ma_phuong_xa)], null);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.ho_khau_ma_tinh_thanh)))
                {
                    UIValueList.GetVlstAuto2(ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ma_quan_huyen)], Cap.QuanHuyen, null, null);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.ho_khau_ma_quan_huyen)))
                {
                    UIValueList.GetVlstAuto2(ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ma_quan_huyen)], Cap.XaPhuong, ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ma_phuong_xa)], null);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.kcb_ma_tinh_thanh)))
                {
                    // The kcb group has a single level. Its tinh_thanh cell and kcb_ma_benh_vien
                    // cell go in with Cap.BenhVien, and no deeper cell follows.
                    UIValueList.GetVlstAuto2(ultraRow.Cells[_propertyDefault.NameProperty(x => x.kcb_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.kcb_ma_benh_vien)], Cap.BenhVien, null, null);
                }
                // Name copies come after all list calls in source order. On a full pass, each
                // GetVlstAuto2 call has already run before any ten cell is written. Each call
                // passes a ma cell as the source and its matching ten cell as the target.
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.que_quan_ma_tinh_thanh)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ten_tinh_thanh)]);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.que_quan_ma_quan_huyen)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ma_quan_huyen)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ten_quan_huyen)]);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.que_quan_ma_phuong_xa)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ma_phuong_xa)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.que_quan_ten_phuong_xa)]);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.ho_khau_ma_tinh_thanh)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ten_tinh_thanh)]);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.ho_khau_ma_quan_huyen)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ma_quan_huyen)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ten_quan_huyen)]);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.ho_khau_ma_phuong_xa)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ma_phuong_xa)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.ho_khau_ten_phuong_xa)]);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.dia_chi_ma_tinh_thanh)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ten_tinh_thanh)]);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.dia_chi_ma_quan_huyen)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ma_quan_huyen)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ten_quan_huyen)]);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.dia_chi_ma_phuong_xa)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ma_phuong_xa)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.dia_chi_ten_phuong_xa)]);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.kcb_ma_benh_vien)))
                {
                    // The kcb_ma_benh_vien code cell is paired with the kcb_ten_benh_vien name
                    // cell. This is the cell that the Cap.BenhVien call above receives as its
                    // second cell.
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.kcb_ma_benh_vien)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.kcb_ten_benh_vien)]);
                }
                // cmnd_ma_noi_cap gets only a name copy here and no GetVlstAuto2 call in this
                // method. An edit in that column reaches SetNameFromValueList without any list
                // call before it.
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.cmnd_ma_noi_cap)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.cmnd_ma_noi_cap)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.cmnd_ten_noi_cap)]);
                }
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.cmnd_ma_noi_cap)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.cmnd_ma_noi_cap)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.cmnd_ten_noi_cap)]);
                }
                // The kcb tinh_thanh name copy sits last, after the hospital copy. A full pass
                // therefore writes kcb_ten_tinh_thanh after kcb_ten_benh_vien.
                if (activeCell == null || activeCell.Column.Key.EqualsNew(_propertyDefault.NameProperty(x => x.kcb_ma_tinh_thanh)))
                {
                    SetNameFromValueList(ultraRow.Cells[_propertyDefault.NameProperty(x => x.kcb_ma_tinh_thanh)], ultraRow.Cells[_propertyDefault.NameProperty(x => x.kcb_ten_tinh_thanh)]);
                }
            }
            // ValueListToRow sits outside the flag check, so it runs on every call. It receives
            // the same activeCell, so a null cell reaches it unchanged.
            ValueListToRow(ultraRow, activeCell);
        }
    }
}
