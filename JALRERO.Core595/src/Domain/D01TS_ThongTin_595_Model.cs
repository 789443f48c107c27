/*
 * Extends the D01TS_ThongTin_595 record with a boolean flag, two linked row IDs and per-row action
 * fields, and wraps a list of these models in a class of its own.
 */
using JALRERO.Core595.Domain.D01_TS;
using JALRERO.Core595.Model;
using JALRERO.Utils;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace JALRERO.Core595.Domain
{
    [Serializable]
    public class D01TS_ThongTin_595_Model : D01TS_ThongTin_595, InterfaceBaseModel
    {
        public bool da_sua { get; set; }
        public Guid ID_LaoDong_595 { get; set; }
        public Guid IDD01 { get; set; }

        //Action
        public string xem { get; set; }
        public string chon { get; set; }
        public string xoa_file { get; set; }
        public string chon_detail { get; set; }
        public bool importExcel { get; set; }
    }

    //    export danh sách
    public class D01TS_ThongTin_595_Model_Export
    {
        /// <summary>
        /// Null on a new instance; callers must assign the list before adding to it.
        /// </summary>
        public List<D01TS_ThongTin_595_Model> lstD01TS_ThongTin_595_Model { get; set; }
    }
}
