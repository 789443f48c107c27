/*
 * Builds the XML form of the current batch's D02TS. It converts the worker rows from LoadData and
 * the other-information record from LoadInfo into the XML object, then writes it with GenerateXML.
 */
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Service595;
using System;
using System.Xml;

namespace JALRERO.Interfaces595.Model
{
    public partial class D02TS_Model_595_HNService : BaseModel
    {
        /// <summary>The batch's D02-TS in the form's XML (D02TS), as its ImportXML reads it back.</summary>
        public override string ExportXML(string path)
        {
            var rows = (System.Collections.Generic.List<D02TS_LaoDong_595_HN_Model>)LoadData("", false);
            var xml = new D02TS { Cky = "", NoiDung = new NoiDung(), ThongTinKhac = new ThongTinKhac() };
            xml.NoiDung.LaoDong = new System.Collections.Generic.List<LaoDong>();
            ((D02TS_ThongTinKhac_595)LoadInfo()).ConvertOneParent(xml.ThongTinKhac);
            rows.ConvertParent(xml.NoiDung.LaoDong);
            // The path is concatenated as is, so it must already end with a directory separator.
            string fileName = path + "D02_TS.xml";
            GenerateXML.WriteFile(xml, fileName);
            return fileName;
        }
    }
}
