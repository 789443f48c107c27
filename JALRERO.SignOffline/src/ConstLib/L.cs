/*
 * Holds, as compile-time constants, the Vietnamese texts shown on the grid's menus, its row-edit
 * dialog and its delete confirmation.
 */
namespace ConstLib.Constant
{
    /// <summary>
    /// Chữ hiển thị trên menu và hộp thoại của lưới (UIGrid).
    /// </summary>
    public static class L
    {
        public const string GroupByHideMenu = "Ẩn nhóm theo";
        public const string RemoveColumn = "Ẩn cột";
        public const string FixColumnGrid = "Cố định cột";
        public const string RemoveGroupByBox = "Bỏ khỏi nhóm theo";
        public const string AddToGroupByBox = "Thêm vào nhóm theo";
        public const string RowEditTemplateTransaction = "Sửa dòng";
        public const string TransactionTipText = "Các thay đổi sẽ được lưu khi bấm Cập nhật";
        public const string RowEditTemplateUpdateButton = "Cập nhật";
        public const string RowEditTemplateCancelButton = "Hủy";
        public const string RowEditTemplateAddButton = "Thêm";
        public const string FilterRowSummaryMenuItemAvg = "Trung bình";
        /// <summary>
        /// MSG_REMOVE_AREYOU ends with a space and MSG_REMOVE_RECORDS begins with one, so text
        /// joined between them stays separated.
        /// </summary>
        public const string MSG_REMOVE_AREYOU = "Bạn có chắc chắn muốn xoá ";
        public const string MSG_REMOVE_RECORDS = " dòng đã chọn?";
    }
}
