/*
 * A plain data holder with five settable string properties and no logic or validation; every
 * property stays null until a caller assigns it.
 */
namespace JALRERO.Core.Models.HN
{
    public class LoaiHoSoGiaoDich
    {
        #region Properties
        public string DocumentCode { get; set; }
        public string DocumentName { get; set; }
        public string FileName { get; set; }
        public string FileAddress { get; set; }
        public string AttachName { get; set; }
        #endregion
        #region Constructors
        /// <summary>
        /// The empty constructor assigns nothing, so a new instance has all five values null.
        /// </summary>
        public LoaiHoSoGiaoDich()
        {
        }
        #endregion
    }
}
