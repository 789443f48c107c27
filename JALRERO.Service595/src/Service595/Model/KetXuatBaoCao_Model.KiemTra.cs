using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using JALRERO.Core595;
using JALRERO.Enum;

namespace JALRERO.Service595.Model
{
    /// <summary>What the dossier export reads and does not declare: the state of a form or dossier, and the XSD check of a dossier (ValidateXML).</summary>
    public partial class KetXuatBaoCao_Model
    {
        private List<TranslateLanguage> translateResource;
        private string[] elementReplaceToLocalName;
        private Regex regex;
        private List<string> lstErrors;

        /// <summary>Export state of a form file or of a dossier.</summary>
        protected void CapNhatTrangThai(IBaseHoSo hoSo, EKetXuat trangThai)
        {
            hoSo.loi_ket_xuat = trangThai;
        }

        /// <summary>Collects the schema errors of the dossier being validated, in the words of language_vi.json where it has them.</summary>
        private void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            if (args.Severity != XmlSeverityType.Error)
                return;
            string message = args.Message;
            var translation = translateResource == null ? null : translateResource.FirstOrDefault(t => !string.IsNullOrEmpty(t.Message) && message.Contains(t.Message));
            lstErrors.Add(translation == null ? message : message.Replace(translation.Message, translation.TranslationToVietnamese));
        }
    }

    /// <summary>Limits of a dossier sent to the gateway.</summary>
    public static class TBXKUtil
    {
        /// <summary>Largest total size of the files of one dossier, in bytes (10 MB, as the Hà Nội export checks).</summary>
        public static long DungLuongFileMax()
        {
            return 10485760;
        }
    }
}
