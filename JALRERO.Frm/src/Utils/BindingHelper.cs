using System.Collections;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Enum;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Đổ danh sách vào combo
    /// </summary>
    public static class BindingHelper
    {
        /// <summary>
        /// Đổ danh sách vào combo thành các mục (mã, tên), không qua DataSource nên không phát sự kiện đổi nguồn
        /// và không thêm mục "Tất cả": danh mục lấy ma/ten, enum lấy ValueInt/ValueString, còn lại lấy chính phần tử
        /// </summary>
        public static void BindCombo_NoEvent_NotAll(UltraComboEditor combo, IEnumerable list)
        {
            combo.DataSource = null;
            combo.Items.Clear();
            foreach (object item in list)
            {
                var dm = item as JALRERO.Core595.DanhMuc.dmBase;
                var enumModel = item as EnumListModel;
                if (dm != null)
                    combo.Items.Add(dm.ma, dm.ten);
                else if (enumModel != null)
                    combo.Items.Add(enumModel.ValueInt, enumModel.ValueString);
                else
                    combo.Items.Add(item);
            }
        }
    }
}
