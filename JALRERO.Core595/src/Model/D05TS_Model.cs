/*
 * Holds one record's data as a serializable plain object: a list of D05TS_LaoDong_595 entries, one
 * D05TS_ThongTinKhac_595 object, and identifier and amendment fields. Each value is exposed
 * through a get/set property over a private backing field. The accessors do no validation, copying
 * or change notification, so callers share the same list and object references the model stores.
 * The constructor initializes nothing, so reference and nullable fields start as null, and Guid,
 * DateTime and bool fields start at their defaults until set.
 */
namespace JALRERO.Core595.Model
{
    using JALRERO.Core595.Domain;
    using JALRERO.Core595.Domain.D05_TS;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// [Serializable] lets runtime serialization include every private field below, so renaming or
    /// retyping a field changes the serialized shape.
    /// </summary>
    [Serializable]
    public class D05TS_Model : itkBase, Idomain
    {
        /// <summary>
        /// Starts as null, not as an empty list, so readers must check it before iterating or
        /// adding.
        /// </summary>
        private List<D05TS_LaoDong_595> listLaoDong595;
        private D05TS_ThongTinKhac_595 thongTinKhac;
        /// <summary>
        /// Defaults to Guid.Empty until assigned, and nothing in this class generates a new id.
        /// </summary>
        private Guid id;
        private DateTime amndDate;
        private bool amndState;
        private string amndOfficer;
        private Guid amndPrev;
        /// <summary>
        /// Nullable, so an unset amendment type stays distinct from zero.
        /// </summary>
        private int? amndType;
        private string toChucId;
        private string maQuyTrinh;
        private Guid dotKeKhaiId;
        private string idToKhai;

        /// <summary>
        /// The constructor leaves every field at its default, and callers fill the model through
        /// the property setters. NoInlining on this constructor and on each accessor stops the JIT
        /// from inlining them, so every access stays a real call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public D05TS_Model()
        {
        }

        public D05TS_ThongTinKhac_595 ThongTinKhac
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.thongTinKhac;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.thongTinKhac = value;
            }
        }

        /// <summary>
        /// The setter stores the caller's list reference itself, so later edits to that list show
        /// through this property, and edits made through the property show in the caller's list.
        /// </summary>
        public List<D05TS_LaoDong_595> ListLaoDong595
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.listLaoDong595;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.listLaoDong595 = value;
            }
        }

        public Guid ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Reads DateTime.MinValue if never set.
        /// </summary>
        public DateTime amnd_date
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.amndDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.amndDate = value;
            }
        }

        public bool amnd_state
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.amndState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.amndState = value;
            }
        }

        public string amnd_officer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.amndOfficer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.amndOfficer = value;
            }
        }

        public Guid amnd_prev
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.amndPrev;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.amndPrev = value;
            }
        }

        public int? amnd_type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.amndType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.amndType = value;
            }
        }

        public string to_chuc_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.toChucId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.toChucId = value;
            }
        }

        public string ma_quy_trinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.maQuyTrinh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.maQuyTrinh = value;
            }
        }

        public Guid dot_ke_khai_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dotKeKhaiId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dotKeKhaiId = value;
            }
        }

        /// <summary>
        /// Kept as a string, separate from the Guid ID property, and this class does not link the
        /// two.
        /// </summary>
        public string ID_ToKhai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.idToKhai;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.idToKhai = value;
            }
        }
    }
}
