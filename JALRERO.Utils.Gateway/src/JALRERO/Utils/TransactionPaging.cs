/*
 * Holds one page of TransactionInfo records with the overall record count, the page size and the
 * current page number. Every member is a plain get/set over its own field, with no arithmetic
 * between them, so the filler must keep the list and the figures in agreement.
 */
using System.Collections.Generic;
using JALRERO.Utils.Core;

namespace JALRERO.Utils
{
    public class TransactionPaging
    {
        private List<JALRERO.Utils.Core.TransactionInfo> listTransaction_1;

        private int totalRecord_1;

        private int pageSize_4;

        private int currentPage_5;

        /// <summary>
        /// Null until assigned, because the empty constructor sets no fields; a caller must assign
        /// it before iterating.
        /// </summary>
        public List<JALRERO.Utils.Core.TransactionInfo> listTransaction
        {
            get
            {
                return this.listTransaction_1;
            }
            set
            {
                this.listTransaction_1 = value;
            }
        }

        /// <summary>
        /// Set independently of listTransaction, so it can exceed the list length. PageSized and
        /// CurrentPage also default to 0.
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

        public TransactionPaging()
        {
        }
    }
}
