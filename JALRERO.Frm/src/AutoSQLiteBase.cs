using System.Collections.Generic;

namespace JALRERO.Frm
{
    //Lớp base cho tạo cấu trúc bảng dữ liệu dùng chung cho mấy client
    public abstract class AutoSQLiteBase
    {
        public abstract List<ScriptPatern> GetScriptAutoSQLite();
    }
}
