/*
 * Carries the outcome of an operation as three settable values: a message text, an object payload
 * and an EnumMessageReturn status. The status can be read under two property names.
 */
using JALRERO.Utils.Core;

namespace JALRERO.Utils
{
	public class MessageReturn
	{
		private string outMessage_1;

		private object outObject_2;

		private EnumMessageReturn outEnum_3;

		public string OutMessage
		{
			get
			{
				return this.outMessage_1;
			}
			set
			{
				this.outMessage_1 = value;
			}
		}

		public object OutObject
		{
			get
			{
				return this.outObject_2;
			}
			set
			{
				this.outObject_2 = value;
			}
		}

		public EnumMessageReturn OutEnum
		{
			get
			{
				return this.outEnum_3;
			}
			set
			{
				this.outEnum_3 = value;
			}
		}

		/// <summary>
		/// The same state as OutEnum, under the name some callers use
		/// </summary>
		public EnumMessageReturn MsgReturnStatus
		{
			get
			{
				return this.OutEnum;
			}
			set
			{
				this.OutEnum = value;
			}
		}

		/// <summary>
		/// OutObject starts as an empty string rather than null, so a read before any set returns a
		/// string. OutEnum starts at None.
		/// </summary>
		public MessageReturn()
		{
			OutMessage = "";
			OutObject = "";
			OutEnum = EnumMessageReturn.None;
		}
	}
}
