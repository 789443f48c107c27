namespace JALRERO.Interfaces595.Model
{
    // File names of the supporting dossiers' exports (XML, XSD, Word template), read by the DT models.
    public static class SoChuyenDoi
    {
        /// <summary>XSD of a paper: {0} folder, {1} file name, under the program's folder.</summary>
        public const string DF_PATH_XSD = "\\XSD\\{0}\\{1}.xsd";
    }

    public static class XMLFileName
    {
        public const string GDYK = "GDYK.xml";
        public const string DT04_WORD = "GDYK.docx";
    }

    public static class XSDFileName
    {
        public const string DT04 = SoChuyenDoi.DF_PATH_XSD;
        /// <summary>Folder, XSD and Word template name of the DT04 paper.</summary>
        public const string D04 = "GDYK";
    }

    public static class exTDGD
    {
        public const string FILE_TDDG_96 = "TDGDT.docx";
    }

    public static class tkTEMP
    {
        /// <summary>Word template of the DT11 paper.</summary>
        public const string FILE_TDDG_96_TCM = "TDGDT";
    }
}
