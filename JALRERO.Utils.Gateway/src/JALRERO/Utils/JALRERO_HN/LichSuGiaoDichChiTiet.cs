/*
 * Property bags that mirror a nested transaction answer. An Envelope holds one Content, whose
 * Record, WorkList and AttachFile each wrap a list of the shared Item type, and an Item can hold
 * further Items through its DocumentList. None of these types has logic, and dates stay as the
 * strings received.
 */
using System;
using System.Collections.Generic;

namespace JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet
{
    // Chi tiết một giao dịch HN do cổng trả về (ConnectGateway.GetIvan...ByMessageId), hiển thị ở FLichSuGiaoDichChiTiet.

    public class Envelope
    {
        public Content Content { get; set; }
    }

    public class Content
    {
        public string Action { get; set; }
        public string AppointedDate { get; set; }
        public string FinishDate { get; set; }
        public string ReceiveDate { get; set; }
        public string TransactionNumber { get; set; }
        public string Message { get; set; }
        public Record Record { get; set; }
        public WorkList WorkList { get; set; }
        public AttachFile AttachFile { get; set; }
    }

    public class Item
    {
        public string RecordId { get; set; }
        public DocumentList DocumentList { get; set; }
        public string WorkDate { get; set; }
        /// <summary>
        /// A nullable parsed companion of WorkDate. Nothing here fills it, so it stays null until a
        /// caller parses WorkDate.
        /// </summary>
        public DateTime? _WorkDate { get; set; }
    }

    public class Record
    {
        /// <summary>
        /// The lists default to null, so an answer without the element leaves Item null rather than
        /// empty; check before enumerating.
        /// </summary>
        public List<Item> Item { get; set; }
    }

    public class DocumentList
    {
        public List<Item> Item { get; set; }
    }

    public class WorkList
    {
        public List<Item> Item { get; set; }
    }

    public class AttachFile
    {
        public List<Item> Item { get; set; }
    }
}
