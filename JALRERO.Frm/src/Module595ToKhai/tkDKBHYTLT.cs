/*
 * Adapts the inherited DKBHYT form to the DKBHYTLT service, which fills the grid, reads and saves
 * the preparer's name, and saves the rows. The constructor stores the service in two places: a
 * typed field and the inherited _model. LoadData binds the service's list, and LoadInfo shows the
 * stored preparer. SaveData sends the bound list back with an info record built from the text box
 * and the current unit. InitializeLayout gives the ho_ten column a text editor with a picker
 * button.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain.DKBHYTLT;
using JALRERO.Interfaces595.Model;

namespace JALRERO.Frm.Module595ToKhai
{
    /// <summary>
    /// The DKBHYTLT form (workers without salary joining BHYT) that no file holds: the DKBHYT form (its list and the
    /// preparer's name) over the DKBHYTLT model, which saves the rows and the preparer and writes the Word paper.
    /// </summary>
    public class tkDKBHYTLT : tkCapTheDRAROLOR
    {
        /// <summary>
        /// Typed reference to the same object as _model, so Update and LoadInfo are called on the
        /// DKBHYTLT service without casting.
        /// </summary>
        protected DKBHYTLT_Model_595_Service _dkbhytltModel;

        public tkDKBHYTLT(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            _dkbhytltModel = new DKBHYTLT_Model_595_Service(dotKeKhai);
            // Inherited code that works through _model, including the IdDelete passed to Update,
            // now reaches this service.
            _model = _dkbhytltModel;
        }

        public override bool SaveData()
        {
            var info = new tk595_DKBHYTLT_Info
            {
                nguoi_lap_bieu = txtTenChuSoDungLD.Text,
                ten_don_vi = CurrentContext.ThongTinChung.TenDonVi,
                ma_don_vi = CurrentContext.ThongTinChung.MaDonVi,
            };
            string sMessage;
            // The cast needs bindingSource.DataSource to still be the List<tk595_DKBHYTLT> that
            // LoadData bound. The model's message is discarded and only its boolean result is
            // returned.
            return _dkbhytltModel.Update(_model.IdDelete, (List<tk595_DKBHYTLT>)bindingSource.DataSource, info, null, out sMessage);
        }

        protected override void LoadInfo(object data)
        {
            // The data argument is ignored; the preparer name always comes from the service's
            // stored info record.
            txtTenChuSoDungLD.Text = ((tk595_DKBHYTLT_Info)_dkbhytltModel.LoadInfo()).nguoi_lap_bieu;
        }

        protected override bool LoadData()
        {
            try
            {
                // On failure the exception is logged, false is returned and the previous
                // DataSource stays bound.
                bindingSource.DataSource = _dkbhytltModel.LoadData("");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];
            var property = new PropertyDefault<tk595_DKBHYTLT>();
            // Only the root band gets the editor, and only when it has a ho_ten column; the
            // button's clicks go to the inherited btn_EditorButtonClick.
            if (band.Index == 0 && band.Columns.Exists(property.NameProperty(w => w.ho_ten)))
            {
                EditorButton btn = new EditorButton(); btn.Appearance.Image = JALRERO.Frm.Properties.Resources.grid_choice_button2;
                UltraTextEditor txt = new UltraTextEditor();
                txt.EditorButtonClick += new EditorButtonEventHandler(btn_EditorButtonClick);
                band.Columns[property.NameProperty(w => w.ho_ten)].EditorComponent = txt;
                txt.ButtonsRight.Add(btn);
            }
        }
    }
}
