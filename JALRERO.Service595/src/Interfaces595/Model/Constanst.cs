namespace JALRERO.Interfaces595.Model
{
    /// <summary>
    /// Files of the Hà Nội TK1-TS/MS1 workbook (the same template and column mappings as MS1_Model_595_HNService).
    /// </summary>
    public static class Constanst
    {
        /// <summary>Template workbook.</summary>
        public const string file_temp = "Template_HN.xls";
        /// <summary>Folder of the template under the program folder (ExcelWrite.CreateTeamplate's pathDefaul).</summary>
        public const string sheetName = @"\Template\";
        /// <summary>Column mappings (source header -> model property) of the three sheets.</summary>
        public const string Mapping595_MS1 = @"Template\TemplateExcelMapping\CheckColumnHN.json";
        public const string Mapping595_MS1_MS3 = @"Template\TemplateExcelMapping\CheckColumnPHAN_II_HN.json";
        public const string Mapping595MS1PhuLuc = @"Template\TemplateExcelMapping\CheckColumnTK1_595_HN.json";
    }
}
