namespace JALRERO.SignOffline
{
    /// <summary>
    /// Tham số kiểm tra cập nhật của chương trình ký offline (UpdateUtils.UpdateCheckVersion).
    /// </summary>
    public static class ConstData
    {
        /// <summary>File phiên bản của chương trình cập nhật.</summary>
        public static readonly string CommandUpdateExecute = System.UpdateConst.LocalVersionAppAU;
        /// <summary>Địa chỉ phiên bản mới nhất của chương trình cập nhật.</summary>
        public static readonly string CommandUpdateDownLoad = System.UpdateConst.linkXMLAU;
        /// <summary>File phiên bản của chương trình.</summary>
        public static readonly string CommandUpdateDownloadSignal = System.UpdateConst.LocalVersionApp;
        /// <summary>Địa chỉ phiên bản mới nhất của chương trình.</summary>
        public static readonly string ApplicationDesktopFtp = System.UpdateConst.linkXML;
    }
}
