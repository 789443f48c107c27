/*
 * Sets up the layout of a templating grid when the grid raises its InitializeLayout event. It
 * loads a configuration dictionary and applies each entry to the grid, then picks a single-band or
 * multi-band view from the entry count. Next it attaches drop-down value lists to known columns
 * and gives two band-0 columns custom text editors with buttons. It shows column headers on band 1
 * and ends with a column-formatting pass. GetStrKeyGridEdit is shared state: it is reset here and
 * then written through an out parameter by every configuration call. Any exception is logged and
 * swallowed, so a failure can leave the grid partly configured.
 */
using JALRERO.Core595.Attributes;
using JALRERO.Core595.Utils;
using System;
using System.Windows.Forms;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.Utils;
using JALRERO.Core595.Resource;
using JALRERO.Core595.Domain;
using JALRERO.Frm._15TK.BU;
using JALRERO.Service595.Model;
using JALRERO.Core595.Model.TX2_THONG_TIN;
using JALRERO.Core595.Utils.CustomClass;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain.TK1_TS;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using Infragistics.Win;
using JALRERO.Service595;
using JALRERO.Core595.Domain.D06_TS.KetChuyen_THU;
using JALRERO.Core595;
using JALRERO.Frm.OLD;
using BH_B45.Adapter;
using JALRERO.Frm.Utils.CauHinh;
namespace JALRERO.Frm
{
    public partial class UcBase595
    {
        #region grdTemplating_InitializeLayout
        private void grdTemplating_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var dicCauHinh = LoadCauHinhGrid();

                var grid = (UltraGrid)sender;
                var layoutOverride = e.Layout.Override;
                // The reset matters when the dictionary is empty, because then no out assignment
                // happens and the key stays empty. Otherwise each loop pass overwrites it, so only
                // the last entry's key remains after the loop.
                GetStrKeyGridEdit = string.Empty;

                // Each entry's key and value go to the same grid in dictionary order, so later
                // entries are applied on top of earlier ones.
                foreach (var item in dicCauHinh)
                {
                    //Cai dat dinh dang luoi
                    UIGrid.FixGridInTeamplate(grid, item.Value, out GetStrKeyGridEdit, true, item.Key);
                }

                // Only the ViewStyle differs between the branches, since FixGrid gets the same
                // arguments in both. Two or more entries give MultiBand; zero or one entry gives
                // SingleBand.
                if (dicCauHinh.Keys.Count > 1)
                {
                    UIGrid.FixGrid(grid, true, false);
                    grid.DisplayLayout.ViewStyle = ViewStyle.MultiBand;
                }
                else
                {
                    UIGrid.FixGrid(grid, true, false);
                    grid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
                }

                #region Add combobox
                // Each call pairs a column name, taken from a model property by NameProperty, with
                // a value list built from service or defined data. Calls with no trailing number
                // use the helper's default for that argument.
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.QuocTich), UIValueList.CreateValueList(_classService.GetAllQUOCTICH()));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.Matinh_KS), UIValueList.CreateValueList(_classService.GetAllTINH()));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.Matinh_NN), UIValueList.CreateValueList(_classService.GetAllTINH()));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.MaTinhBenhVien), UIValueList.CreateValueList(_classService.GetAllTINH()));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.DanToc), UIValueList.CreateValueList(_classService.GetAllDANTOC()));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.GioiTinh), UIValueList.CreateValueList(UIValueList.GetByDefine("GIOITINH")));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.Matinh_HK), UIValueList.CreateValueList(_classService.GetAllTINH()));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.StrPhuongthuc), UIValueList.CreateValueList(_classService.GetDataByDM("PHUONGTHUC")));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.Phuongthuc), UIValueList.CreateValueList(UIValueList.GetValueList_ByBangDanhMuc(DM_DATA_MAP.PHUONGTHUC)));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName_TK1TS_ThanhVien_595_Model.NameProperty(i => i.MoiQuanHe), UIValueList.CreateValueList(UIValueList.GetMOIQUANHEValueList()), 2);
                // CCNS is set up twice with the same list, once with trailing argument 2 and once
                // with 0, so both targets get the job-title list.
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.CCNS), UIValueList.CreateValueList(_classService.GetAllCHUCDANH()), 2);
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.CCNS), UIValueList.CreateValueList(_classService.GetAllCHUCDANH()), 0);
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName_TK1TS_PhuLuc_595_Model.NameProperty(i => i.MaTinh), UIValueList.CreateValueList(_classService.GetAllTINH()), 1);
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName_TK1TS_ThanhVien_595_Model.NameProperty(i => i.Matinh_KS), UIValueList.CreateValueList(_classService.GetAllTINH()), 2);
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName_TK1TS_PhuLuc_595_Model.NameProperty(i => i.LoaiGiayTo_), UIValueList.CreateValueList(_classService.GETLOAIGIAYTOC12()), 1);
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName_TK1TS_ThanhVien_595_Model.NameProperty(i => i.GioiTinh), UIValueList.CreateValueList(UIValueList.GetByDefine("GIOITINH")), 2);
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName_TK1TS_ThanhVien_595_Model.NameProperty(i => i.NguoiThamGia), UIValueList.CreateValueList(UIValueList.GetByDefine("NGUOITGSD")), 2);
                // A new UltraCombo is built on every layout initialisation. Value and display both
                // bind to TyLe, so the stored value and the shown text are the same rate.
                var combo = new UltraCombo();
                combo.DataSource = TyLeDongModel.LstTyLeDongModels;
                combo.ValueMember = TyLeDongModel.mapTLD.NameProperty(nlao => nlao.TyLe);
                combo.DisplayMember = TyLeDongModel.mapTLD.NameProperty(nlao => nlao.TyLe);
                // Contains filtering matches typed text anywhere in the rate, not only at its
                // start.
                combo.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                UICombo.CreateUltraCombo(combo, TyLeDongModel.mapTLD.NameProperty(nlao => nlao.TyLe), TyLeDongModel.mapTLD.NameProperty(nlao => nlao.TyLe), FixColumnCombo.TyLeDong());
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.TyleDong), combo);
                // Both region columns store the "Ma" member and show "ToStringShow", each from its
                // own NewVung() list.
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.MavungSS), UIValueList.CreateValueList(VUNGKINHTE_DS_Model.NewVung(), "Ma", "ToStringShow"));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.MavungLTT), UIValueList.CreateValueList(VUNGKINHTE_DS_Model.NewVung(), "Ma", "ToStringShow"));
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.MucHuong), UIValueList.CreateValueList(PHUCAP_CUMHUONG_Model.NewMH()), 0);
                #endregion Add combobox
                // Every band sizes its columns to fit all of its rows. The editor wiring that
                // follows applies only to bands 0 and 1.
                foreach (var bd in grid.DisplayLayout.Bands)
                {
                    bd.Layout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                    if (bd.Index == 0)
                    {
                        if (bd.Columns.Exists(_mapName.NameProperty(nameLaoDong => nameLaoDong.HoTen)))
                        {
                            // The search-button editor is used when CurrentMaban is above 100,
                            // when it is 0, or when the USER_IS_CQ_TINH setting is "0". For
                            // example, CurrentMaban 50 with the setting "1" goes to the TxH branch
                            // instead.
                            if (this.CurrentMaban > 100 || this.CurrentMaban == 0
                            || _commonService.GetPropertySetting(PropertySettingUtils.USER_IS_CQ_TINH) == "0")
                            {
                                var textbox = new UltraTextEditor();
                                var x = new EditorButton();
                                x.Appearance.Image = Properties.Resources.search;
                                textbox.ButtonsRight.Add(x);
                                textbox.EditorButtonClick += new EditorButtonEventHandler(this.btn_EditorButtonClick);

                                // Both the EditorButtonClick and ButtonClick events are subscribed
                                // to the same handler.
                                textbox.ButtonClick += new EditorButtonEventHandler(this.btn_EditorButtonClick);
                                bd.Columns[_mapName.NameProperty(nameLaoDong => nameLaoDong.HoTen)].EditorComponent = textbox;
                            }
                            else
                            {
                                // This inner try keeps a failure in the TxH assignment from
                                // skipping the MasoJALRERO editor setup below. The error is logged
                                // and the loop carries on.
                                try
                                {
                                    UIGridColumn.CheckColumn_And_SetData(grid, _mapName.NameProperty(nameLaoDong => nameLaoDong.HoTen), TxH);
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex);
                                }
                            }
                        }

                        if (bd.Columns.Exists(_mapName.NameProperty(nameLaoDong => nameLaoDong.MasoJALRERO)))
                        {
                            var textbox = new UltraTextEditor();
                            // The two buttons get distinct keys, "lookup" and "search", so a click
                            // handler can tell which one was pressed.
                            var lookupButton = new EditorButton();
                            lookupButton.Appearance.Image = Properties.Resources.info;
                            lookupButton.Key = "lookup";
                            textbox.ButtonsRight.Add(lookupButton);
                            var searchButton = new EditorButton();
                            searchButton.Appearance.Image = Properties.Resources.search;
                            searchButton.Key = "search";
                            textbox.ButtonsRight.Add(searchButton);

                            // Both events on this editor go to Txt_EditorButtonClick, just as the
                            // HoTen editor wires both of its events to one handler.
                            textbox.EditorButtonClick += new EditorButtonEventHandler(Txt_EditorButtonClick);

                            textbox.ButtonClick += new EditorButtonEventHandler(Txt_EditorButtonClick);
                            bd.Columns[_mapName.NameProperty(nameLaoDong => nameLaoDong.MasoJALRERO)].EditorComponent = textbox;
                        }
                    }
                    if (bd.Index == 1)
                    {
                        // Headers are turned on only for the band with index 1. Other bands keep
                        // whatever the earlier configuration calls set.
                        bd.ColHeadersVisible = true;
                    }
                }

                // The final formatting pass runs after all editors and value lists are attached.
                // It is skipped if any earlier step throws.
                FixGrid_FormatColumn_AfterInitLayOut(sender, e);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the grid still shows with whatever
                // configuration was applied before the failure.
                Log.Error(ex);
            }
        }
        #endregion grdTemplating_InitializeLayout
    }
}
