/*
 * Holds one page of RegistrationInfo records with the figures that describe it: the overall record
 * count, the page size and the current page number. Nothing here computes or checks these values,
 * so whoever fills the object must keep them consistent with the list.
 */
using System.Collections.Generic;

namespace JALRERO.Utils
{
    public class RegistrationPaging
    {
        private List<JALRERO.Utils.Core.RegistrationInfo> listRegistration_1;
        private int totalRecord_1;

        private int pageSize_4;

        private int currentPage_5;

        /// <summary>
        /// The constructor assigns nothing, so this list stays null until set; enumerating it
        /// before then throws NullReferenceException.
        /// </summary>
        public List<JALRERO.Utils.Core.RegistrationInfo> listRegistration
        {
            get
            {
                return this.listRegistration_1;
            }
            set
            {
                this.listRegistration_1 = value;
            }
        }

        /// <summary>
        /// This count is set separately from listRegistration and need not equal its Count. Both
        /// ints default to 0 when unset.
        /// </summary>
        public int TotalRecord
        {
            get
            {
                return this.totalRecord_1;
            }
            set
            {
                this.totalRecord_1 = value;
            }
        }

        public int PageSized
        {
            get
            {
                return this.pageSize_4;
            }
            set
            {
                this.pageSize_4 = value;
            }
        }

        public int CurrentPage
        {
            get
            {
                return this.currentPage_5;
            }
            set
            {
                this.currentPage_5 = value;
            }
        }

        public RegistrationPaging()
        {
        }
    }
}
