/*
 * Holds string constants for template file names, several in pairs where one name adds an HN
 * segment, as with D02_VN_595 and D02_HN_595.
 */
using System;
namespace JALRERO.Enum
{
    public class FileNameTemplateExcel595
    {
        public const string FileMau = "FileMau_Chung";
        public const string D02_VN_595 = "D02-TS-595";
        public const string D02_HN_595 = "D02-TS-HN-595";
        public const string D05_HN_595 = "D05-TS-HN-595";
        public const string D03_HN_595 = "D03-TS-HN-595";
        public const string MS1_HN_595 = "MS1-TS-HN-595";
        public const string Cam_Ket_Tra_The = "CamKetTraThe";
        public const string Cam_Ket_Tra_The_HN = "CamKetTraTheHN";

        /// <summary>
        /// C70a_HD and M01B_HSB have the same values as the EToKhai595 constants of the same names.
        /// </summary>
        public const string C70a_HD = "C70a-HD";
        public const string C70a_HD_HN = "C70a-HD-HN";
        public const string M01B_HSB = "M01B-HSB";
    }
}
