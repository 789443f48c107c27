/*
 * Serializable data model that holds a D03_TS ThongTinKhac block, a list of
 * D03TS_LaoDong_595_Model items, and Guid, date, flag and string keys; its constructor runs Load
 * on each new instance.
 */
using System;
using System.Collections.Generic;
using JALRERO.Core595.Domain;

namespace JALRERO.Core595.Model
{
	[Serializable]
	public partial class D03TS_Model : itkBase, Idomain
	{
		public Domain.D03_TS.D03TS_ThongTinKhac_595 ThongTinKhac { get; set; }
		public List<D03TS_LaoDong_595_Model> ListLaoDong595 { get; set; }



		public Guid ID { get; set; }
		public DateTime amnd_date { get; set; }
		public bool amnd_state { get; set; }
		public string amnd_officer { get; set; }
		public Guid amnd_prev { get; set; }
		public int? amnd_type { get; set; }
		public string to_chuc_id { get; set; }
		public string ma_quy_trinh { get; set; }
		public Guid dot_ke_khai_id { get; set; }

		public string ID_ToKhai { get; set; }

		public D03TS_Model()
		{
			// Runs before any object initializer, so values that an initializer supplies overwrite
			// whatever Load assigns.
			Load(this);
		}
	}
}
