/*
 * Replaces the stored employees and their 595 appendix records with the rows held by the grid,
 * inside one transaction taken from the employee service. The first stage deletes the members in
 * listTK1TS_ThanhVien, the appendices in listPhuLuc595 with their members, and the employees in
 * listNsLaoDong with their appendix and its members. The second stage walks the grid's bound list,
 * updating employees found by ID, inserting the rest and writing each one's first appendix. A
 * failure in either stage rolls back; the outer handler logs it and reports on the UI thread,
 * while success closes the waiting form and sets updateSuccess.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        #region Event

        /// <summary>
        /// Passed to ThreadProcess.MyInvoke with this control once the commit has gone through.
        /// </summary>
        private void UpdateThanhCong()
        {
            frmWaiting.Close();
            updateSuccess = true;
        }

        private void UpdateLoi()
        {
            frmWaiting.Close();
            MessageBox.Show("Cập nhật lỗi", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ChuyenDoi_PhuLuc595()
        {
            try
            {
                frmWaiting.Update("Dang chuyen doi du lieu...");
                InsLaoDongService _nsLaoDongPS = IoC.Resolve<InsLaoDongService>();
                var tX_PhuLuc_595_LaoDong = IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
                var tX_ThanhVien_595 = IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
                IoC.Resolve<InsPhongBan595Service>();
                // One transaction spans both stages, so the deletions are undone as well if a
                // later update fails.
                var transaction = _nsLaoDongPS.BeginTran();

                try
                {
                    foreach (TK1TS_ThanhVien_595_Model item in listTK1TS_ThanhVien)
                    {
                        var thanhVien = tX_ThanhVien_595.Getbykey(item.ID);
                        if (thanhVien != null)
                            tX_ThanhVien_595.Delete(thanhVien);
                    }

                    foreach (TK1TS_PhuLuc_595_Model data in listPhuLuc595)
                    {
                        var phuLuc = tX_PhuLuc_595_LaoDong.Getbykey(data.ID);
                        if (phuLuc != null)
                        {
                            // Member records are deleted before their appendix, child rows first.
                            foreach (TK1TS_ThanhVien_595 thanhVien in tX_ThanhVien_595.GetByIDPhuLuc(phuLuc.ID))
                                tX_ThanhVien_595.Delete(thanhVien);
                            tX_PhuLuc_595_LaoDong.Delete(phuLuc);
                        }
                    }

                    foreach (NsLaoDongModel item in listNsLaoDong)
                    {
                        var laoDong = _nsLaoDongPS.Getbykey(item.ID);
                        if (laoDong != null)
                        {
                            // The appendix is looked up by the employee's ID and removed, members
                            // first, before the employee itself is deleted.
                            var phuLuc = (TK1TS_PhuLuc_595)tX_PhuLuc_595_LaoDong.GetByIDLaoDong(laoDong.ID);
                            if (phuLuc != null)
                            {
                                foreach (TK1TS_ThanhVien_595 thanhVien in tX_ThanhVien_595.GetByIDPhuLuc(phuLuc.ID))
                                    tX_ThanhVien_595.Delete(thanhVien);
                                tX_PhuLuc_595_LaoDong.Delete(phuLuc);
                            }
                            _nsLaoDongPS.Delete(laoDong);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rolling back and rethrowing sends control to the outer catch, which logs and
                    // shows the error; the second stage never runs.
                    _nsLaoDongPS.RolbackTran(transaction);
                    throw ex;
                }

                try
                {
                    int count = 0;
                    // The grid's bound list is the source of all writes; a DataSource that is not
                    // a List<NsLaoDongModel> gives null, the loop throws, and the transaction is
                    // rolled back.
                    var listLaoDong = bindingSource.DataSource as List<NsLaoDongModel>;
                    foreach (NsLaoDongModel item in listLaoDong)
                    {
                        // Dienthoai_LH is set from SoDienThoai on every row before conversion, so
                        // new and existing employees both carry it.
                        item.Dienthoai_LH = item.SoDienThoai;
                        count++;
                        var laoDong = _nsLaoDongPS.Getbykey(item.ID);
                        if (laoDong != null)
                        {
                            // Copies the model onto the stored entity, passing the names of ID,
                            // IDServer, ID_C70a_595_Str, ID_TK1TS_STR and ToChucID to the copy;
                            // the insert branch passes an empty list instead.
                            ConvertProcess.ConvertOneParent<NsLaoDongModel, nsLaoDong>(item, laoDong, new string[]
                            {
                                propertyNsLaoDong.NameProperty(x => x.ID),
                                propertyNsLaoDong.NameProperty(x => x.IDServer),
                                propertyNsLaoDong.NameProperty(x => x.ID_C70a_595_Str),
                                propertyNsLaoDong.NameProperty(x => x.ID_TK1TS_STR),
                                propertyNsLaoDong.NameProperty(x => x.ToChucID)
                            });
                            _nsLaoDongPS.Update(laoDong);

                            if (item.ListTK1TS_PhuLuc_595 != null && item.ListTK1TS_PhuLuc_595.Count > 0)
                            {
                                // Only the first appendix in the list is written. It is inserted
                                // when its ID is not stored yet and updated otherwise.
                                var phuLucModel = item.ListTK1TS_PhuLuc_595[0];
                                if (tX_PhuLuc_595_LaoDong.Getbykey(phuLucModel.ID) == null)
                                    ThemPhuLuc595(laoDong.ID, phuLucModel, tX_PhuLuc_595_LaoDong, tX_ThanhVien_595);
                                else
                                    CapNhatPhuLuc595(laoDong.ID, phuLucModel, tX_PhuLuc_595_LaoDong, tX_ThanhVien_595);
                            }
                        }
                        else
                        {
                            // A row with no stored employee gets a fresh ID, the signed-in unit's
                            // ToChucID and DaDongBo false before conversion, replacing whatever ID
                            // the grid held.
                            laoDong = new nsLaoDong();
                            item.ID = Guid.NewGuid();
                            item.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                            item.DaDongBo = false;
                            ConvertProcess.ConvertOneParent<NsLaoDongModel, nsLaoDong>(item, laoDong, new string[0]);
                            _nsLaoDongPS.CreateNew(laoDong);

                            if (item.ListTK1TS_PhuLuc_595 != null && item.ListTK1TS_PhuLuc_595.Count > 0)
                                ThemPhuLuc595(laoDong.ID, item.ListTK1TS_PhuLuc_595[0], tX_PhuLuc_595_LaoDong, tX_ThanhVien_595);
                        }
                        // Progress is an integer percent: row 1 of 3 shows 33% and row 3 of 3
                        // shows 100%. An empty list skips the loop, so the division never runs on
                        // zero.
                        frmWaiting.Update("Dang cap nhat du lieu... " + (count * 100 / listLaoDong.Count) + "%");
                    }
                    _nsLaoDongPS.CommitTran(transaction);
                    // Cleared only after the commit succeeds.
                    chuyenDoiDuLieuKhoiTao = false;
                }
                catch (Exception ex)
                {
                    _nsLaoDongPS.RolbackTran(transaction);
                    throw ex;
                }

                ThreadProcess.MyInvoke(this, UpdateThanhCong);
            }
            catch (Exception ex)
            {
                // Any failure ends here, whether from either stage or from resolving the services:
                // it is logged, then UpdateLoi closes the waiting form and shows the error.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                ThreadProcess.MyInvoke(this, UpdateLoi);
            }
        }

        #endregion
    }
}
