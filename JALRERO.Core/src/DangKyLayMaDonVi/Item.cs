/*
 * Carries AttachName, FileName and FileData as settable strings, with no validation.
 */
namespace JALRERO.Core.DangKyLayMaDonVi
{
    public class Item
    {  
		public string AttachName { get; set; }
		
		public string FileName { get; set; }
		
		public string FileData { get; set; }

    }
}
