using System;
using System.Windows.Forms;

namespace JALRERO.SignOffline
{
    /// <summary>Chuyển đổi giá trị hiển thị.</summary>
    public static class TextUtils
    {
        public static string ToDate(DateTime value, string format)
        {
            return value.ToString(format);
        }

        public static string ToString(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }
    }

    /// <summary>Hộp thông báo của chương trình ký offline.</summary>
    public static class SetTextLocal
    {
        public static void MsgWar(string message)
        {
            MessageBox.Show(message, "CẢNH BÁO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>Khóa và giá trị cột của lưới hồ sơ.</summary>
    public static class DataGridHelper
    {
        public static class ColumnKey
        {
            public const string LOI_DA_GUI = "loi_da_gui_str";
        }

        public static class ColumnCaption
        {
            public const string YES = "Có";
        }
    }

    public static class GlobalUtils
    {
        public static bool IsNull(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool IsNotNull(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }
    }

    public static class GlobalValue
    {
        /// <summary>File log đăng ký / ký số.</summary>
        public const string FILENAME_LOG_DANG_KY = "LogDangKy.txt";
    }

    /// <summary>Ghi log và báo lỗi của các màn hình.</summary>
    public static class LogHelper
    {
        public static void ShowError(Exception ex)
        {
            MessageBox.Show(ex.Message, "LỖI", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void WriteLog(Exception ex, LogFileType type, string pathLog)
        {
            ex.LogExceptionToFile(type, pathLog);
        }
    }

    public static class ExceptionLog
    {
        public static void LogError(Exception ex, LogFileType type, string pathLog)
        {
            ex.LogExceptionToFile(type, pathLog);
        }
    }

    public static class SignOfflineExtensions
    {
        /// <summary>Ghi lỗi vào log DEBUG.</summary>
        public static void DebugLog(this Exception ex)
        {
            ex.LogExceptionToFile(LogFileType.DEBUG, "");
        }

        /// <summary>Chạy action trên luồng giao diện của control.</summary>
        public static void InvokeUI(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }

        /// <summary>Giá trị thuộc tính <paramref name="name"/> của đối tượng (kiểu T) trong dòng lưới.</summary>
        public static TResult GetPropertyValue<T, TResult>(this object obj, string name)
        {
            var property = typeof(T).GetProperty(name);
            if (obj == null || property == null)
                return default(TResult);
            return (TResult)property.GetValue(obj, null);
        }
    }
}
