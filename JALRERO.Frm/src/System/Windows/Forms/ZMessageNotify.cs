using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraMessageBox;

namespace System.Windows.Forms
{
    /// <summary>
    /// 29.11.2014: Tin nhan dung Infragistics
    /// </summary>
    public static class ZMessageNotify
    {
        private static UltraMessageBoxManager umb;
        private static UltraMessageBoxInfo umbInfo;

        /// <summary>
        /// Constructor
        /// </summary>
        static ZMessageNotify()
        {
            // Initialize the UltraMessageBoxManager components
            // This is needed by the UltraMessageBox to set its font
            umb = new UltraMessageBoxManager();

            // Create a new UltraMessageBoxInfo object for use with the UltraMessageBoxManager
            umbInfo = new UltraMessageBoxInfo();

            // Set the font on the appearance objects
            string fontName = "";
            umbInfo.Appearance.FontData.Name = fontName;
            umbInfo.HeaderAppearance.FontData.Name = fontName;
            umbInfo.ContentAreaAppearance.FontData.Name = fontName;
            umbInfo.FooterAppearance.FontData.Name = fontName;
            umbInfo.ButtonAppearance.FontData.Name = fontName;

            umbInfo.Footer = "";
            umbInfo.FooterFormatted = "";

            umbInfo.EnableSounds = DefaultableBoolean.True;   // Enable sounds
            umbInfo.ButtonAlignment = HAlign.Center;        // Align the buttons center
            umbInfo.MinimumWidth = 350;
            umbInfo.MaximumWidth = 700;
        }

        #region Ok

        /// <summary>
        /// Hiển thị thông báo dạng lỗi (Error)
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Thông báo lỗi')</param>
        public static void OkError(this string strNoiDung, string strTitle = "Thông báo lỗi")
        {
            umbInfo.Icon = MessageBoxIcon.Hand;
            umbInfo.Buttons = MessageBoxButtons.OK;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            umb.ShowMessageBox(umbInfo);
        }

        /// <summary>
        /// Hiển thị thông báo dừng chương trình (STOP)
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Thông báo')</param>
        public static void OkStop(this string strNoiDung, string strTitle = "Thông báo")
        {
            umbInfo.Icon = MessageBoxIcon.Hand;
            umbInfo.Buttons = MessageBoxButtons.OK;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            umb.ShowMessageBox(umbInfo);
        }

        /// <summary>
        /// Hiển thị thông báo cung cấp thông tin (Information)
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Thông báo')</param>
        /// <returns></returns>
        public static DialogResult OkInformation(this string strNoiDung, string strTitle = "Thông báo")
        {
            umbInfo.Icon = MessageBoxIcon.Information;
            umbInfo.Buttons = MessageBoxButtons.OK;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            return umb.ShowMessageBox(umbInfo);
        }

        /// <summary>Tells that a part is not ready yet (Information).</summary>
        public static DialogResult WaitingComplete(this string strNoiDung, string strTitle = "Thông báo")
        {
            return OkInformation(strNoiDung, strTitle);
        }

        /// <summary>
        /// Hiển thị thông báo câu hỏi nhắc nhở việc nhập dữ liệu cần kiểm tra lại (Warning)
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Thông báo')</param>
        /// <returns></returns>
        public static DialogResult OkWarning(this string strNoiDung, string strTitle = "Thông báo")
        {
            umbInfo.Icon = MessageBoxIcon.Warning;
            umbInfo.Buttons = MessageBoxButtons.OK;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            return umb.ShowMessageBox(umbInfo);
        }

        /// <summary>
        /// Hiển thị thông báo câu hỏi nhắc nhở thao tác nhập liệu (Hand)
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Có lỗi xảy ra yêu cầu thử lại')</param>
        /// <returns></returns>
        public static DialogResult OkHand(this string strNoiDung, string strTitle = "Có lỗi xảy ra yêu cầu thử lại")
        {
            umbInfo.Icon = MessageBoxIcon.Hand;
            umbInfo.Buttons = MessageBoxButtons.OK;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            return umb.ShowMessageBox(umbInfo);
        }

        /// <summary>
        /// Hiển thị thông báo câu hỏi nhắc nhở thao tác nhập liệu (Question)
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Thực hiện tiếp thao tác')</param>
        /// <returns></returns>
        public static DialogResult OkQuestion(this string strNoiDung, string strTitle = "Thực hiện tiếp thao tác")
        {
            umbInfo.Icon = MessageBoxIcon.Question;
            umbInfo.Buttons = MessageBoxButtons.OK;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            return umb.ShowMessageBox(umbInfo);
        }

        #endregion

        #region YesNo

        /// <summary>
        /// Hiển thị thông báo dạng cung cấp thông tin (Information) Yes/No
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Thông báo')</param>
        public static DialogResult YesNoInformation(this string strNoiDung, string strTitle = "Thông báo")
        {
            umbInfo.Icon = MessageBoxIcon.Information;
            umbInfo.Buttons = MessageBoxButtons.YesNo;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            return umb.ShowMessageBox(umbInfo);
        }

        /// <summary>
        /// Hiển thị thông báo dạng cung cấp thông tin (Information) Yes/No/Cancel
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Thông báo')</param>
        public static DialogResult YesNoCancelInformation(this string strNoiDung, string strTitle = "Thông báo")
        {
            umbInfo.Icon = MessageBoxIcon.Information;
            umbInfo.Buttons = MessageBoxButtons.YesNoCancel;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            return umb.ShowMessageBox(umbInfo);
        }

        /// <summary>
        /// Hiển thị thông báo dạng yêu cầu chọn lựa (Question) Yes No
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Lựa chọn thao tác')</param>
        public static DialogResult YesNoQuestion(this string strNoiDung, string strTitle = "Lựa chọn thao tác")
        {
            umbInfo.Buttons = MessageBoxButtons.YesNo;
            umbInfo.Icon = MessageBoxIcon.Question;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            return umb.ShowMessageBox(umbInfo);
        }

        /// <summary>
        /// Hiển thị thông báo dạng yêu cầu chọn lựa (Question) Yes No Cancel
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Lựa chọn thao tác')</param>
        public static DialogResult YesNoCancelQuestion(this string strNoiDung, string strTitle = "Lựa chọn thao tác")
        {
            umbInfo.Buttons = MessageBoxButtons.YesNoCancel;
            umbInfo.Icon = MessageBoxIcon.Question;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            return umb.ShowMessageBox(umbInfo);
        }

        /// <summary>
        /// Hiển thị thông báo dạng cảnh báo có lỗi và yêu cầu nhập lại dữ liệu (Warning) Yes No
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Cảnh báo có lỗi')</param>
        public static DialogResult YesNoWarning(this string strNoiDung, string strTitle = "Cảnh báo có lỗi")
        {
            umbInfo.Icon = MessageBoxIcon.Warning;
            umbInfo.Buttons = MessageBoxButtons.YesNo;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            return umb.ShowMessageBox(umbInfo);
        }

        /// <summary>
        /// Hiển thị thông báo dạng cảnh báo có lỗi và yêu cầu nhập lại dữ liệu (Warning) Yes No Cancel
        /// </summary>
        /// <param name="strNoiDung">Nội dung thông báo</param>
        /// <param name="strTitle">Caption của Thông báo (Có thể để trống sẽ lấy caption mặc định là 'Cảnh báo có lỗi')</param>
        public static DialogResult YesNoCancelWarning(this string strNoiDung, string strTitle = "Cảnh báo có lỗi")
        {
            umbInfo.Icon = MessageBoxIcon.Warning;
            umbInfo.Buttons = MessageBoxButtons.YesNoCancel;
            umbInfo.Text = strNoiDung;
            umbInfo.Caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(strTitle, SystemFonts.CaptionFont.SystemFontName);
            return umb.ShowMessageBox(umbInfo);
        }
        #endregion
    }
}
