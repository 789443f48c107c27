/*
 * One page of TransactionInfoModel rows together with the paging values that describe it. No value
 * is computed here; callers set each one and must keep them consistent.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Core.Utils;
using Core.Enum;
using DataObject.Core;
using System.Security.Cryptography;

namespace DataObject.Model
{
    public class TransactionPaging
    {
        private List<TransactionInfoModel> _listTransaction;

        public List<TransactionInfoModel> listTransaction
        {
            get { return _listTransaction; }
            set { _listTransaction = value; }
        }

        private int _totalRecord;

        /// <summary>
        /// Stored as given; nothing here ties it to listTransaction.Count.
        /// </summary>
        public int TotalRecord
        {
            get { return _totalRecord; }
            set { _totalRecord = value; }
        }

        private int _pageSized;

        public int PageSized
        {
            get { return _pageSized; }
            set { _pageSized = value; }
        }

        private int _currentPage;

        public int CurrentPage
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }
        public TransactionPaging()
        {
        }
    }

}
