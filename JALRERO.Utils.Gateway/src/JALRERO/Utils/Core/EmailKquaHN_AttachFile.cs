/*
 * Plain data holder for one attachment entry: five string properties with no logic or validation,
 * so a caller must parse any number kept here, such as the size, itself.
 */
namespace JALRERO.Utils.Core
{
	public class EmailKquaHN_AttachFile
	{
		public EmailKquaHN_AttachFile()
		{
		}

		#region Properties

		public virtual string ID { get; set; }
		public virtual string messageId { get; set; }
		public virtual string recordNetId { get; set; }
		public virtual string formNo { get; set; }
		public virtual string file_size { get; set; }
		#endregion
	}

}
