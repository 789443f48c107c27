/*
 * Sets up the C70a-HD form service and saves its grid. The constructors resolve one service per
 * table from the IoC container, and the second constructor stores the declaration batch that later
 * Guid conversions read. Update runs the whole save in order: the other-information record, the
 * queued deletes, then each row with its attached content. It commits after every 100 rows and
 * once more at the end when rows remain uncommitted. LoadInfo reads the other-information record
 * of the batch.
 */
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace JALRERO.Service595.Model
{
    public partial class C70aHD_Model_595_Service : BaseModel
    {
        /// <summary>
        /// Resolves the thirteen services once, when the instance is built.
        /// </summary>
        public C70aHD_Model_595_Service()
        {
            ItkC70aHD_595Service = FX.Core.IoC.Resolve<ItkC70aHD_595Service>();
            ItkC70aHD_ThongTinKhac_595Service = FX.Core.IoC.Resolve<ItkC70aHD_ThongTinKhac_595Service>();
            ItkGCN2_NoiDung_595Service = FX.Core.IoC.Resolve<ItkGCN2_NoiDung_595Service>();
            ItkGCS_NoiDung_595Service = FX.Core.IoC.Resolve<ItkGCS_NoiDung_595Service>();
            ItkGDYK_NoiDung_595Service = FX.Core.IoC.Resolve<ItkGDYK_NoiDung_595Service>();
            ItkGKSTL_NoiDung_595Service = FX.Core.IoC.Resolve<ItkGKSTL_NoiDung_595Service>();
            ItkGKTTL_NoiDung_595Service = FX.Core.IoC.Resolve<ItkGKTTL_NoiDung_595Service>();
            ItkNNC_NoiDung_595Service = FX.Core.IoC.Resolve<ItkNNC_NoiDung_595Service>();
            ItkTDGDT_NoiDung_595Service = FX.Core.IoC.Resolve<ItkTDGDT_NoiDung_595Service>();
            ItkTTBA_NoiDung_595Service = FX.Core.IoC.Resolve<ItkTTBA_NoiDung_595Service>();
            ItkTTMTH_NoiDung_595Service = FX.Core.IoC.Resolve<ItkTTMTH_NoiDung_595Service>();
            ItkXNDT_NoiDung_595Service = FX.Core.IoC.Resolve<ItkXNDT_NoiDung_595Service>();
            ItkGRV_NoiDung_595Service = FX.Core.IoC.Resolve<ItkGRV_NoiDung_595Service>();
        }

        /// <summary>
        /// Runs the parameterless constructor first, then stores the batch. LoadInfo, UpdateInfo,
        /// DeleteAll and the insert path of Update parse dot_ke_khai.ID into a Guid, so they need
        /// this batch set.
        /// </summary>
        public C70aHD_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        #region Interface
        protected ItkC70aHD_595Service ItkC70aHD_595Service;
        protected PropertyDefault<C70aHD_ThongTinKhac_595> _property_C70aHD_ThongTinKhac_595 = new PropertyDefault<C70aHD_ThongTinKhac_595>();
        protected PropertyDefault<C70aHD_595_Model> _property_C70aHD_595_Model = new PropertyDefault<C70aHD_595_Model>();
        protected ItkC70aHD_ThongTinKhac_595Service ItkC70aHD_ThongTinKhac_595Service;
        protected ItkGCN2_NoiDung_595Service ItkGCN2_NoiDung_595Service;
        protected ItkGCS_NoiDung_595Service ItkGCS_NoiDung_595Service;
        protected ItkGDYK_NoiDung_595Service ItkGDYK_NoiDung_595Service;
        protected ItkGKSTL_NoiDung_595Service ItkGKSTL_NoiDung_595Service;
        protected ItkGKTTL_NoiDung_595Service ItkGKTTL_NoiDung_595Service;
        protected ItkNNC_NoiDung_595Service ItkNNC_NoiDung_595Service;
        protected ItkTDGDT_NoiDung_595Service ItkTDGDT_NoiDung_595Service;
        protected ItkTTBA_NoiDung_595Service ItkTTBA_NoiDung_595Service;
        protected ItkTTMTH_NoiDung_595Service ItkTTMTH_NoiDung_595Service;
        protected ItkXNDT_NoiDung_595Service ItkXNDT_NoiDung_595Service;
        protected ItkGRV_NoiDung_595Service ItkGRV_NoiDung_595Service;
        #endregion

        public event EventHandler OnImportExcelProgress;

        public override object LoadInfo()
        {
            Guid id = new Guid(dot_ke_khai.ID);
            return ItkC70aHD_ThongTinKhac_595Service.GetInfoByDotID(id);
        }
        /// <summary>
        /// Returns true when every step finished, and false after a rollback and a log entry. The
        /// message carries the description of ESave.Success or ESave.Error.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            ESave result = ESave.None;
            bool success = true;
            // The transaction is begun on the C70a-HD service and replaced after every 100 rows.
            object tran = ItkC70aHD_595Service.BeginTran();
            try
            {
                if (info != null)
                {
                    UpdateInfo(info, tran);
                }
                Delete(deletedId, tran);
                var i = 0;
                // The as operator gives null for anything but a list of C70a-HD rows, so the loop
                // then throws and the save is reported as failed.
                var items = lstUpdate as List<C70aHD_595_Model>;
                foreach (var item in items)
                {
                    var itemSave = ItkC70aHD_595Service.Getbykey(item.ID);
                    bool isInsert = itemSave == null;
                    itemSave = itemSave ?? new C70aHD_595();

                    // The copy is given the ID property's name, and on the insert path a fresh ID
                    // is assigned afterwards.
                    string[] one = {
                        maPropertyDefault.NameProperty((NsLaoDongModel x) => x.ID)
                    };
                    ConvertProcess.ConvertOneParent(item, itemSave, one);
                    // Rows are renumbered by their 1-based position in the list, so the third row
                    // gets "3" whatever number it held before.
                    item.ID_C70a_595_Str = itemSave.ID_C70a_595_Str = (i + 1).ToString();
                    if (updateProcess != null)
                    {
                        // The callback gets the 0-based index, one less than the number just
                        // stored.
                        updateProcess(i);
                    }
                    if (isInsert)
                    {
                        // The grid row and the entity get the same fresh ID and the batch ID, so
                        // the grid row matches the inserted record.
                        item.ID = itemSave.ID = Guid.NewGuid();
                        item.dot_ke_khai_id = itemSave.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        ItkC70aHD_595Service.CreateNew(itemSave);
                    }
                    else
                    {
                        ItkC70aHD_595Service.Update(itemSave);
                    }
                    // Copies the saved IDs back so that UpdateCacToKhaiChungTu looks up and links
                    // attached content by the stored row's ID.
                    item.ID = itemSave.ID;
                    item.dot_ke_khai_id = itemSave.dot_ke_khai_id;
                    this.UpdateCacToKhaiChungTu(item);
                    i++;
                    // Example with 250 rows: commits follow rows 100 and 200, each followed by a
                    // new transaction, and the commit after the loop takes the last 50. With
                    // exactly 200 rows, no new transaction is begun after row 200, and the check
                    // after the loop skips a second commit.
                    if(i % 100 == 0)
                    {
                        ItkC70aHD_595Service.CommitTran(tran);
                        if(i < items.Count)
                        {
                            tran = ItkC70aHD_595Service.BeginTran();
                        }                        
                    }
                }
                // i == 0 covers an empty list, where the first transaction is still open.
                if (i == 0 || i % 100 != 0)
                {
                    ItkC70aHD_595Service.CommitTran(tran);
                }
                result = ESave.Success;
            }
            catch (Exception ex)
            {
                // Only the transaction open at the time is rolled back. Blocks of 100 rows
                // committed before it are not.
                ItkC70aHD_595Service.RolbackTran(tran);
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                result = ESave.Error;
                success = false;
            }
            message = EnumHelper.GetDescription(result);
            return success;
        }


    }
}
