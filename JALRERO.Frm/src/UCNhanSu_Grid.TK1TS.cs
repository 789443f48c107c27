/*
 * Builds a column-to-property map for a selected grid row, and saves a TK1TS_PhuLuc_595 model with
 * its ListThanhVien_595 members through the two services passed in. AddTK1TS_595 creates the
 * parent and then each member. UpdateTK1TS_595 reloads the parent by key, then updates or creates
 * each member. Both link every record to the given id, and link members to the parent's phuLucId.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;
using JALRERO.Core;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using FX.Core;
using LORSANIA.Data;

namespace JALRERO.Frm
{
	public partial class UCNhanSu_Grid : UserControl
	{
		private Dictionary<string, string> GetHKColumnDefault(UltraGridRow rowSelected)
		{
			// Keys are column names of the row's band and values are the property names they map
			// to; the map is empty when the row is not marked LaChuHo and DiaBanHN is false.
			Dictionary<string, string> dicMapData = new Dictionary<string, string>();
			//Check hoten_chuho
			if (rowSelected.Cells[Const_DM_595.NameProperty(p => p.LaChuHo)].Value as bool? == true)
			{
				// The as bool? cast makes a null or non-boolean LaChuHo cell count as not true, so
				// only a checked cell adds this pair.
				dicMapData.Add(Const_DM_595.NameProperty(p => p.HoTen), Const_595.NameProperty(p => p.Hoten_Chuho));
			}

			if (CurrentContext.ThongTinChung.DiaBanHN)
			{
				// Each HK column is mapped only if the band defines it and it is visible, so a
				// hidden or absent column leaves its key out.
				if (rowSelected.Band.Columns.Exists(Const_DM_595.NameProperty(p => p.Matinh_HK)) &&
					!rowSelected.Band.Columns[Const_DM_595.NameProperty(p => p.Matinh_HK)].Hidden)
				{
					dicMapData.Add(Const_DM_595.NameProperty(p => p.Matinh_HK), Const_595.NameProperty(p => p.MaTinh));
				}

				if (rowSelected.Band.Columns.Exists(Const_DM_595.NameProperty(p => p.Mahuyen_HK)) &&
					!rowSelected.Band.Columns[Const_DM_595.NameProperty(p => p.Mahuyen_HK)].Hidden)
				{
					dicMapData.Add(Const_DM_595.NameProperty(p => p.Mahuyen_HK), Const_595.NameProperty(p => p.MaHuyen));
				}

				if (rowSelected.Band.Columns.Exists(Const_DM_595.NameProperty(p => p.Maxa_HK)) &&
					!rowSelected.Band.Columns[Const_DM_595.NameProperty(p => p.Maxa_HK)].Hidden)
				{
					dicMapData.Add(Const_DM_595.NameProperty(p => p.Maxa_HK), Const_595.NameProperty(p => p.MaXa));
				}
			}

			return dicMapData;
		}

        private void AddTK1TS_595(Guid id, TK1TS_PhuLuc_595_Model phuLuc,
            ItkTK1TS_PhuLuc_595Service phuLucService, ItkTK1TS_ThanhVien_595Service thanhvienService)
        {
            //them moi
            TK1TS_PhuLuc_595 newphuLuc = new TK1TS_PhuLuc_595();
            // Stamp and link the model before copying, so these values reach the new entity
            // through ConvertOneParent.
            phuLuc.LastModified = DateTime.Now;
            phuLuc.phiLuongID = id;
            ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595_Model, TK1TS_PhuLuc_595>(phuLuc, newphuLuc);
            phuLucService.CreateNew(newphuLuc);

            foreach (TK1TS_ThanhVien_595_Model tv in phuLuc.ListThanhVien_595)
            {
                tv.LastModified = DateTime.Now;
                tv.phiLuongID = id;
                // phuLucId is read from the entity after CreateNew, so each member links to
                // whatever key the saved parent holds.
                tv.phuLucId = newphuLuc.phuLucId;
                TK1TS_ThanhVien_595 newThanhVien = new TK1TS_ThanhVien_595();
                ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595_Model, TK1TS_ThanhVien_595>(tv, newThanhVien);
                thanhvienService.CreateNew(newThanhVien);
            }
        }

        private void UpdateTK1TS_595(Guid id, TK1TS_PhuLuc_595_Model phuLuc,
            ItkTK1TS_PhuLuc_595Service phuLucService, ItkTK1TS_ThanhVien_595Service thanhvienService)
        {
            //sua
            TK1TS_PhuLuc_595 updatephuLuc = phuLucService.Getbykey(phuLuc.phuLucId);
            ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595_Model, TK1TS_PhuLuc_595>(phuLuc, updatephuLuc);
            // Set after the copy, so the id argument overrides any phiLuongID carried by the
            // model.
            updatephuLuc.phiLuongID = id;
            phuLucService.Update(updatephuLuc);
            // Only members in the list are touched; each is looked up by thanhVienId to choose
            // between insert and update.
            foreach (TK1TS_ThanhVien_595_Model tv in phuLuc.ListThanhVien_595)
            {
                TK1TS_ThanhVien_595 updateTV = thanhvienService.Getbykey(tv.thanhVienId);
                if (updateTV == null)
                {
                    //them moi
                    updateTV = new TK1TS_ThanhVien_595();
                    tv.LastModified = DateTime.Now;
                    ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595_Model, TK1TS_ThanhVien_595>(tv, updateTV);
                    // Links are assigned after the copy, so they override the model's own phuLucId
                    // and phiLuongID.
                    updateTV.phuLucId = updatephuLuc.phuLucId;
                    updateTV.phiLuongID = id;
                    thanhvienService.CreateNew(updateTV);
                }
                else
                {
                    //sua
                    ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595_Model, TK1TS_ThanhVien_595>(tv, updateTV);
                    updateTV.phiLuongID = id;
                    updateTV.phuLucId = updatephuLuc.phuLucId;
                    thanhvienService.Update(updateTV);
                }
            }
        }
    }
}
