/*
 * Writes the eleven kinds of attached content carried by one C70a-HD row. For each kind whose
 * property on the model is non-null, it fetches the stored record and creates an empty one when
 * none exists. It then copies the view values onto that record with CatTo, and either inserts it
 * with a fresh ID linked to the model's C70aHD or updates it. Eight kinds are single records
 * looked up by the model's ID. GCS, GKSTL and GRV are lists: each is preceded by a delete call
 * keyed by the model's ID and then written row by row, and GRV also clips two text fields to 16
 * characters. Update copies the saved row ID onto the model before calling this.
 */
using System;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Domain.GCN2;
using JALRERO.Core595.Domain.GCS;
using JALRERO.Core595.Domain.GDYK;
using JALRERO.Core595.Domain.GKSTL;
using JALRERO.Core595.Domain.GKTTL;
using JALRERO.Core595.Domain.GRV;
using JALRERO.Core595.Domain.NNC;
using JALRERO.Core595.Domain.TDGDT;
using JALRERO.Core595.Domain.TTBA;
using JALRERO.Core595.Domain.TTMTH;
using JALRERO.Core595.Domain.XNDT;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Model
{
    public partial class C70aHD_Model_595_Service : BaseModel
    {
        /// <summary>
        /// A null property leaves that kind untouched, so a caller skips a kind by leaving it null.
        /// No transaction is opened or committed in this method.
        /// </summary>
        public void UpdateCacToKhaiChungTu(C70aHD_595_Model c70aHD_595_Model)
        {
            if (c70aHD_595_Model.GCN2_NoiDung_595 != null)
            {
                // The GCN2 record is looked up by the C70a-HD row's ID, so one such record belongs
                // to each row.
                GCN2_NoiDung_595 gCN2_NoiDung_595 = ItkGCN2_NoiDung_595Service.GetByIDC70a(c70aHD_595_Model.ID);
                // The flag is taken before the null is replaced, because afterwards the variable
                // is never null and could no longer tell insert from update.
                var checl = gCN2_NoiDung_595 == null;
                if(gCN2_NoiDung_595 == null)
                {
                    gCN2_NoiDung_595 = new GCN2_NoiDung_595();
                }
                // CatTo copies the view values onto the entity, with the lambda naming the link's
                // ID path. The link itself is assigned only on the insert path below.
                c70aHD_595_Model.GCN2_NoiDung_595.CatTo(gCN2_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                if (checl)
                {
                    // A new record gets a fresh Guid and is linked to the model's C70aHD object.
                    // An existing record's ID and link are not assigned here.
                    gCN2_NoiDung_595.ID = Guid.NewGuid();
                    gCN2_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                    ItkGCN2_NoiDung_595Service.CreateNew(gCN2_NoiDung_595);
                }
                else
                {
                    ItkGCN2_NoiDung_595Service.Update(gCN2_NoiDung_595);
                }
            }

            if (c70aHD_595_Model.GCS_NoiDung_595 != null)
            {
                // Runs before any row of the list is written, so the rows are written after
                // whatever this delete call removes for the model's ID.
                ItkGCS_NoiDung_595Service.GCS_NoiDung_595_DELETE_BY_C70aHD_ID(c70aHD_595_Model.ID);
                foreach (GCS_NoiDung_595_View itemView in c70aHD_595_Model.GCS_NoiDung_595)
                {
                    // Each row is looked up by the view row's own ID, not by the model's ID. When
                    // nothing is found, the row is inserted under a fresh Guid rather than the
                    // view's ID.
                    GCS_NoiDung_595 gCS_NoiDung_595 = ItkGCS_NoiDung_595Service.GetByIDC70a(itemView.ID);
                    var checl = gCS_NoiDung_595 == null;
                    if (gCS_NoiDung_595 == null)
                    {
                        gCS_NoiDung_595 = new GCS_NoiDung_595();
                    }
                    // The same CatTo copy as the single-record kinds, applied per list row.
                    itemView.CatTo(gCS_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                    if (checl)
                    {
                        gCS_NoiDung_595.ID = Guid.NewGuid();
                        // Every inserted row of the list is linked to the same C70aHD object of
                        // the model.
                        gCS_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                        ItkGCS_NoiDung_595Service.CreateNew(gCS_NoiDung_595);
                    }
                    else
                    {
                        ItkGCS_NoiDung_595Service.Update(gCS_NoiDung_595);
                    }
                }
            }

            // GDYK follows the GCN2 pattern: one record per C70a-HD row, found by the model's ID
            // and inserted with a fresh Guid when missing.
            if (c70aHD_595_Model.GDYK_NoiDung_595 != null)
            {
                GDYK_NoiDung_595 gDYK_NoiDung_595 = ItkGDYK_NoiDung_595Service.GetByIDC70a(c70aHD_595_Model.ID);
                var checl = gDYK_NoiDung_595 == null;
                if (gDYK_NoiDung_595 == null)
                {
                    gDYK_NoiDung_595 = new GDYK_NoiDung_595();
                }
                c70aHD_595_Model.GDYK_NoiDung_595.CatTo(gDYK_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                if (checl)
                {
                    gDYK_NoiDung_595.ID = Guid.NewGuid();
                    gDYK_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                    ItkGDYK_NoiDung_595Service.CreateNew(gDYK_NoiDung_595);
                }
                else
                {
                    ItkGDYK_NoiDung_595Service.Update(gDYK_NoiDung_595);
                }
            }

            // GKSTL follows the GCS pattern: the delete call keyed by the model's ID runs first,
            // then each view row is looked up by its own ID.
            if (c70aHD_595_Model.GKSTL_NoiDung_595 != null)
            {
                ItkGKSTL_NoiDung_595Service.GKSTL_NoiDung_595_DELETE_BY_C70aHD_ID(c70aHD_595_Model.ID);
                foreach (GKSTL_NoiDung_595_View itemView in c70aHD_595_Model.GKSTL_NoiDung_595)
                {
                    // The local has the same name as its type. C# still resolves new
                    // GKSTL_NoiDung_595() to the type, but renaming either one needs care.
                    GKSTL_NoiDung_595 GKSTL_NoiDung_595 = ItkGKSTL_NoiDung_595Service.GetByIDC70a(itemView.ID);
                    var checl = GKSTL_NoiDung_595 == null;
                    if (GKSTL_NoiDung_595 == null)
                    {
                        GKSTL_NoiDung_595 = new GKSTL_NoiDung_595();
                    }
                    itemView.CatTo(GKSTL_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                    if (checl)
                    {
                        GKSTL_NoiDung_595.ID = Guid.NewGuid();
                        GKSTL_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                        ItkGKSTL_NoiDung_595Service.CreateNew(GKSTL_NoiDung_595);
                    }
                    else
                    {
                        ItkGKSTL_NoiDung_595Service.Update(GKSTL_NoiDung_595);
                    }
                }

            }

            // GKTTL follows the single-record pattern, keyed by the model's ID.
            if (c70aHD_595_Model.GKTTL_NoiDung_595 != null)
            {
                GKTTL_NoiDung_595 gKTTL_NoiDung_595 = ItkGKTTL_NoiDung_595Service.GetByIDC70a(c70aHD_595_Model.ID);
               
                var checl = gKTTL_NoiDung_595 == null;
                if (gKTTL_NoiDung_595 == null)
                {
                    gKTTL_NoiDung_595 = new GKTTL_NoiDung_595();
                }
                c70aHD_595_Model.GKTTL_NoiDung_595.CatTo(gKTTL_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                if (checl)
                {
                    gKTTL_NoiDung_595.ID = Guid.NewGuid();
                    gKTTL_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                    ItkGKTTL_NoiDung_595Service.CreateNew(gKTTL_NoiDung_595);
                }
                else
                {
                    ItkGKTTL_NoiDung_595Service.Update(gKTTL_NoiDung_595);
                }
            }

            // NNC follows the single-record pattern, and its local also shares its type's name.
            if (c70aHD_595_Model.NNC_NoiDung_595 != null)
            {
                NNC_NoiDung_595 NNC_NoiDung_595 = ItkNNC_NoiDung_595Service.GetByIDC70a(c70aHD_595_Model.ID);
                var checl = NNC_NoiDung_595 == null;
                if (NNC_NoiDung_595 == null)
                {
                    NNC_NoiDung_595 = new NNC_NoiDung_595();
                }
                c70aHD_595_Model.NNC_NoiDung_595.CatTo(NNC_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                if (checl)
                {
                    NNC_NoiDung_595.ID = Guid.NewGuid();
                    NNC_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                    ItkNNC_NoiDung_595Service.CreateNew(NNC_NoiDung_595);
                }
                else
                {
                    ItkNNC_NoiDung_595Service.Update(NNC_NoiDung_595);
                }
            }

            // TDGDT follows the single-record pattern, keyed by the model's ID.
            if (c70aHD_595_Model.TDGDT_NoiDung_595 != null)
            {
                TDGDT_NoiDung_595 tDGDT_NoiDung_595 = ItkTDGDT_NoiDung_595Service.GetByIDC70a(c70aHD_595_Model.ID);
                var checl = tDGDT_NoiDung_595 == null;
                if (tDGDT_NoiDung_595 == null)
                {
                    tDGDT_NoiDung_595 = new TDGDT_NoiDung_595();
                }
                c70aHD_595_Model.TDGDT_NoiDung_595.CatTo(tDGDT_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                if (checl)
                {
                    tDGDT_NoiDung_595.ID = Guid.NewGuid();
                    tDGDT_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                    ItkTDGDT_NoiDung_595Service.CreateNew(tDGDT_NoiDung_595);
                }
                else
                {
                    ItkTDGDT_NoiDung_595Service.Update(tDGDT_NoiDung_595);
                }
            }

            // TTBA follows the single-record pattern, keyed by the model's ID.
            if(c70aHD_595_Model.TTBA_NoiDung_595 != null)
            {
                TTBA_NoiDung_595 tTBA_NoiDung_595 = ItkTTBA_NoiDung_595Service.GetByIDC70a(c70aHD_595_Model.ID);
                var checl = tTBA_NoiDung_595 == null;
                if (tTBA_NoiDung_595 == null)
                {
                    tTBA_NoiDung_595 = new TTBA_NoiDung_595();
                }
                c70aHD_595_Model.TTBA_NoiDung_595.CatTo(tTBA_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                if (checl)
                {
                    tTBA_NoiDung_595.ID = Guid.NewGuid();
                    tTBA_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                    ItkTTBA_NoiDung_595Service.CreateNew(tTBA_NoiDung_595);
                }
                else
                {
                    ItkTTBA_NoiDung_595Service.Update(tTBA_NoiDung_595);
                }
            }

            // TTMTH follows the single-record pattern, keyed by the model's ID.
            if (c70aHD_595_Model.TTMTH_NoiDung_595 != null)
            {
                TTMTH_NoiDung_595 tTMTH_NoiDung_595 = ItkTTMTH_NoiDung_595Service.GetByIDC70a(c70aHD_595_Model.ID);

                var checl = tTMTH_NoiDung_595 == null;
                if (tTMTH_NoiDung_595 == null)
                {
                    tTMTH_NoiDung_595 = new TTMTH_NoiDung_595();
                }
                c70aHD_595_Model.TTMTH_NoiDung_595.CatTo(tTMTH_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                if (checl)
                {
                    tTMTH_NoiDung_595.ID = Guid.NewGuid();
                    tTMTH_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                    ItkTTMTH_NoiDung_595Service.CreateNew(tTMTH_NoiDung_595);
                }
                else
                {
                    ItkTTMTH_NoiDung_595Service.Update(tTMTH_NoiDung_595);
                }
            }

            // XNDT follows the single-record pattern, and its local also shares its type's name.
            if(c70aHD_595_Model.XNDT_NoiDung_595 != null)
            {
                XNDT_NoiDung_595 XNDT_NoiDung_595 = ItkXNDT_NoiDung_595Service.GetByIDC70a(c70aHD_595_Model.ID);
                var checl = XNDT_NoiDung_595 == null;
                if (XNDT_NoiDung_595 == null)
                {
                    XNDT_NoiDung_595 = new XNDT_NoiDung_595();
                }
                c70aHD_595_Model.XNDT_NoiDung_595.CatTo(XNDT_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                if (checl)
                {
                    XNDT_NoiDung_595.ID = Guid.NewGuid();
                    XNDT_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                    ItkXNDT_NoiDung_595Service.CreateNew(XNDT_NoiDung_595);
                }
                else
                {
                    ItkXNDT_NoiDung_595Service.Update(XNDT_NoiDung_595);
                }
            }

            // GRV is a list like GCS and GKSTL, with two text fields clipped before each write.
            if (c70aHD_595_Model.GRV_NoiDung_595 != null)
            {
                ItkGRV_NoiDung_595Service.GRV_NoiDung_595_DELETE_BY_C70aHD_ID(c70aHD_595_Model.ID);
                foreach (GRV_NoiDung_595_View itemView in c70aHD_595_Model.GRV_NoiDung_595)
                {
                    // Here the flag starts false and is set inside the null check, which gives the
                    // same insert-or-update choice as the other blocks.
                    var checl = false;
                    GRV_NoiDung_595 gRV_NoiDung_595 = ItkGRV_NoiDung_595Service.GetByIDC70a(itemView.ID);
                    if (gRV_NoiDung_595 == null)
                    {
                        checl = true;
                        gRV_NoiDung_595 = new GRV_NoiDung_595();
                    }
                    itemView.CatTo(gRV_NoiDung_595, c => c.C70aHD_ThongTinKhac_595.ID);
                    if (checl)
                    {
                        // SoTheDRAROLOR and MaBenhVien are clipped to their first 16 characters.
                        // For example, a 20-character value keeps characters 1 to 16, while null
                        // or shorter values pass unchanged.
                        if (gRV_NoiDung_595.SoTheDRAROLOR != null)
                        {
                            if (gRV_NoiDung_595.SoTheDRAROLOR.Length > 16)
                            {
                                gRV_NoiDung_595.SoTheDRAROLOR = gRV_NoiDung_595.SoTheDRAROLOR.Substring(0, 16);
                            }
                        }

                        if (gRV_NoiDung_595.MaBenhVien != null)
                        {
                            if (gRV_NoiDung_595.MaBenhVien.Length > 16)
                            {
                                gRV_NoiDung_595.MaBenhVien = gRV_NoiDung_595.MaBenhVien.Substring(0, 16);
                            }
                        }
                        // The clipping runs after CatTo, so it acts on the copied values just
                        // before the insert.
                        gRV_NoiDung_595.ID = Guid.NewGuid();
                        gRV_NoiDung_595.C70aHD_ThongTinKhac_595 = c70aHD_595_Model.C70aHD;
                        ItkGRV_NoiDung_595Service.CreateNew(gRV_NoiDung_595);
                    }
                    else
                    {
                        // The same clipping as on the insert path, applied before the update.
                        if (gRV_NoiDung_595.SoTheDRAROLOR != null)
                        {
                            if (gRV_NoiDung_595.SoTheDRAROLOR.Length > 16)
                            {
                                gRV_NoiDung_595.SoTheDRAROLOR = gRV_NoiDung_595.SoTheDRAROLOR.Substring(0, 16);
                            }
                        }

                        if (gRV_NoiDung_595.MaBenhVien != null)
                        {
                            if (gRV_NoiDung_595.MaBenhVien.Length > 16)
                            {
                                gRV_NoiDung_595.MaBenhVien = gRV_NoiDung_595.MaBenhVien.Substring(0, 16);
                            }
                        }
                        ItkGRV_NoiDung_595Service.Update(gRV_NoiDung_595);
                    }
                }
            }
        }
    }
}
