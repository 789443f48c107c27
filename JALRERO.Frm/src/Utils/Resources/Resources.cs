// The texts named by the grid utilities (UIGrid) and the declaration dialogs (FormDialogBase); written from their callers.
namespace JALRERO.Frm.Utils.Resources
{
    /// <summary>Keys of the columns every grid handles alike (row number, hidden id).</summary>
    public static class ColumnResource
    {
        public const string STT = "STT";
        public const string ID = "ID";
    }

    /// <summary>Names of the grid's key-action texts handed to the grid's customizer.</summary>
    public static class ActionResource
    {
        public const string FIRST_CELL = "FirstCell";
        public const string PERFORM_EDIT = "PerformEdit";
        public const string LAST_CELL = "LastCell";
        public const string NEXT_CELL = "Next_Cell";
        public const string NEXT_CELL_BY_TAB = "Next_CellByTab";
        public const string NEXT_CELL_WITHIN_ROW = "Next_CellWithinRow";
        public const string NEXT_COL = "NextCol";
        public const string NEXT_COLPAGE = "NextColPage";
        public const string NEXT_ROW = "Next_Row";
        public const string NEXTCELL = "NextCell";
        public const string NEXTCELL_BY_TAB = "NextCellByTab";
        public const string NEXTCELL_WITHIN_ROW = "NextCellWithinRow";
        public const string NEXTROW = "NextRow";
        public const string NEXTROWPAGE = "NextRowPage";
        public const string PREVCOLPAGE = "PrevColPage";
        public const string PREVROWPAGE = "PrevRowPage";
        public const string PREVCELL = "PrevCell";
        public const string PREV_CELL = "Prev_Cell";
        public const string PREVCELL_BY_TAB = "PrevCellByTab";
    }

    public static class Message
    {
        public static class Export
        {
            public const string EXPORT_TITLE = "Xuất dữ liệu ra Excel";
            /// <summary>{0}: name given by the screen, {1}: date dd_MM_yyyy.</summary>
            public const string TENTAPTIN = "{0}_{1}";
            public const string FILTER = "Excel 97-2003 (*.xls)|*.xls|Excel (*.xlsx)|*.xlsx";
            public const string CAPQUYENTHAOTAC = "Xuất dữ liệu thành công.";
        }

        public static class Common
        {
            public const string THONGBAO = "Thông báo";
            public const string SELECTROW = "Bạn chưa chọn dòng nào.";
            public const string CLICK_THEM_MOI = "Click vào đây để thêm mới";
        }
    }
}

namespace JALRERO.Frm.Utils
{
    /// <summary>Notices of the declaration dialogs (FormDialogBase).</summary>
    public static class NotifyResource
    {
        public const string SaveSuccess = "Lưu dữ liệu thành công.";
        public const string SaveError = "Lưu dữ liệu không thành công.";
        public const string InputError = "Dữ liệu nhập chưa hợp lệ.";
        public const string DeleteSucess = "Xóa dữ liệu thành công.";
        public const string DeleteError = "Xóa dữ liệu không thành công.";
        public const string NoRowSelected = "Bạn chưa chọn dòng nào.";
    }
}
