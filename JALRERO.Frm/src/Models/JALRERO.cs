namespace JALRERO.Frm.Models
{
	/// <summary>
	/// With no arguments, XmlSerializer names the root element after the class, so documents start
	/// with a JALRERO element.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute()]
	public class JALRERO
	{
		/// <summary>
		/// Filled by the constructor, so it is non-null after construction unless a caller later
		/// assigns null.
		/// </summary>
		private DKI_JALRERO _instance;
		private string _instance2;
		private string _instance3;
		private string _instance4;
		private string _instance5;

		/// <summary>
		/// Having no Xml attribute, this property is written by XmlSerializer as a child element
		/// named DKI_JALRERO.
		/// </summary>
		public DKI_JALRERO DKI_JALRERO
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _instance;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._instance = value;
			}
		}

		/// <summary>
		/// This is written as a plain attribute called xsd on the root element, not as a namespace
		/// declaration; a null value leaves the attribute out.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("xsd")]
		public string Xsd
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _instance2;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._instance2 = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("xsi")]
		public string Xsi
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _instance3;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._instance3 = value;
			}
		}

		/// <summary>
		/// Serialized as a child element holding text; when the value is null, XmlSerializer writes
		/// no element.
		/// </summary>
		public string CKYDTU_DVI
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _instance4;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._instance4 = value;
			}
		}

		public string CKYDTU_IVAN
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _instance5;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._instance5 = value;
			}
		}

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor, so the nested object also
		/// exists after reading input that lacks its element.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JALRERO()
		{
			this.DKI_JALRERO = new DKI_JALRERO();
		}
	}
}
