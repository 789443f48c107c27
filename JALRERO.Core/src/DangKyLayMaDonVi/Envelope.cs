/*
 * Holds one Content payload behind a plain get/set property with no checks, so a newly created
 * Envelope has a null Content until one is assigned.
 */
namespace JALRERO.Core.DangKyLayMaDonVi
{
    public class Envelope
    {
        private Content contentField;       
        public Content Content
        {
            get
            {
                return contentField;
            }

            set
            {
                contentField = value;
            }
        }
        
    }    
}
