/*
 * Decides, for one grid row, which choices the PA cell offers and which money and note cells stay
 * usable, from the Loai, PA, Ghichu and GhiChuTuDong values of the row's bound object. It builds a
 * list of column keys through _mapName and hands the PA cell a phuong an list filtered by Loai. It
 * then walks the key list and sets each cell's Activation according to Loai and PA. Cells are only
 * moved to ActivateOnly (read-only) or Disabled here, never back to an editable state, so a cell a
 * branch leaves out keeps the Activation it had before the call.
 */
using JALRERO.Frm.Module595;
using JALRERO.Frm.Utils;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Linq.Expressions;
using FX.Core;
using JALRERO.Interfaces595;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;
using JALRERO.Core595.DanhMuc;

namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD02_HN : UcBase595
    {
        /// <summary>
        /// activeCell only matters when it lies in ultraRow. ListObject is cast to both
        /// nsLaoDongBase and NsLaoDongModel, so it must be non-null and castable to both types
        /// before anything else runs.
        /// </summary>
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, Infragistics.Win.UltraWinGrid.UltraGridCell activeCell = null)
        {
            // l_cell.value first holds the Loai text used to filter phuong an by lOAI, and the
            // switch later overwrites it with the row's PA. Anonymous types are immutable, so
            // every change builds a new instance.
            var l_cell = new
            {
                value = string.Empty
            };

            var l_row = new
            {
                dmLoai = default(dmLoai)
            };
            List<string> listCell;

            if (ultraRow == null) return;
            // Keys of the cells this method may lock. Loai 3 branches remove keys from it so that
            // those cells keep their current Activation.
            listCell = new List<string>();
            // The Ghichu key joins the list only when Ghichu has a value, so a row with no note
            // never has that cell locked here. The later Remove calls for that key then just
            // return false.
            if (((nsLaoDongBase)ultraRow.ListObject).Ghichu != null)
            {
                listCell.Add(_mapName.NameProperty(_ => ((nsLaoDongBase)_).Ghichu));
            }
            listCell.Add(_mapName.NameProperty(_ => _.PhuCapCV_DK));
            l_row = new
            {
                dmLoai = _services.dmLoaiService.GetAll().FirstOrDefault(d => d.value == "LNguoiSDLD")
            };
            listCell.Add(_mapName.NameProperty(_ => ((nsLaoDongBase)_).TienLuong));
            // Loai 1 with GhiChuTuDong true and the active cell in this row gives "1;True". The
            // same row with the active cell elsewhere gives "1", and a null Loai gives an empty
            // string.
            if (((NsLaoDongModel)ultraRow.ListObject).Loai != null)
            {
                l_cell = new
                {
                    value = ((NsLaoDongModel)ultraRow.ListObject).Loai.ToString()
                };
                if (((NsLaoDongModel)ultraRow.ListObject).GhiChuTuDong == true && activeCell != null && activeCell.Row == ultraRow)
                {
                    l_cell = new
                    {
                        value = l_cell.value + ";" + ((NsLaoDongModel)ultraRow.ListObject).GhiChuTuDong.ToString()
                    };
                }
            }
            else
            {
                l_cell = new
                {
                    value = ""
                };
            }
            // Exactly one of TienLuong_DK and PhuCapTNVK_DK is listed: PhuCapTNVK_DK only when
            // Loai is 2, and TienLuong_DK for every other Loai, null included.
            if (((NsLaoDongModel)ultraRow.ListObject).Loai != null)
            {
                if (((NsLaoDongModel)ultraRow.ListObject).Loai != 2)
                {
                    listCell.Add(_mapName.NameProperty(_ => _.TienLuong_DK));
                }
                else
                {
                    listCell.Add(_mapName.NameProperty(_ => _.PhuCapTNVK_DK));
                }
            }
            else
            {
                listCell.Add(_mapName.NameProperty(_ => _.TienLuong_DK));
            }
            listCell.Add(_mapName.NameProperty(_ => ((nsLaoDongBase)_).PhuCapTNVK));
            listCell.Add(_mapName.NameProperty(_ => ((nsLaoDongBase)_).PhuCapTNNghe));
            listCell.Add(_mapName.NameProperty(_ => _.PhuCapTNNghe_DK));
            listCell.Add(_mapName.NameProperty(_ => ((nsLaoDongBase)_).PhuCapCV));
            if (ultraRow.ListObject != null)
            {
                // PA "0" gives the PA cell a single blank choice and makes every listed cell
                // read-only. It then returns before any Loai or PA rule below runs.
                if (((nsLaoDongBase)ultraRow.ListObject).PA == "0")
                {
                    ValueListToRow(ultraRow.Cells["PA"], new List<dmPhuongAn>()
                    {
                        new dmPhuongAn(){value = "", text = ""}
                    });
                    foreach (var item in listCell)
                    {
                        ultraRow.Cells[item].Activation = Activation.ActivateOnly;

                    }
                    return;
                }
                else
                {
                    // Any other PA, null included, gets the phuong an entries whose lOAI equals
                    // l_cell.value. With "2", only entries of lOAI "2" are offered, and with
                    // "1;True" only entries whose lOAI is literally that text.
                    ValueListToRow(ultraRow.Cells["PA"], _services.idmPhuongAnService.GetAll().Where(pa => pa.lOAI == l_cell.value).ToList());
                    ValueListToRow(ultraRow.Cells["PA"], CreateValueList(_services.idmPhuongAnService.GetAll().Where(pa => pa.lOAI == l_cell.value).ToList()));
                }


            }
            if (ultraRow.ListObject != null)
            {
                if (((nsLaoDongBase)ultraRow.ListObject).PA != null)
                {
                    // A PA that contains a comma, such as "1,3", makes every listed cell read-only
                    // and returns before the Loai switch.
                    if (((nsLaoDongBase)ultraRow.ListObject).PA.Contains(","))
                    {
                        l_cell = new
                        {
                            value = ""
                        };
                        foreach (var item in listCell)
                        {
                            ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                        }
                        return;
                    }
                }

                // Loai picks the rule set and PA picks the cells inside it. A null Loai, or one
                // outside 0 to 3, matches no case and leaves every cell's Activation unchanged.
                switch (((NsLaoDongModel)ultraRow.ListObject).Loai)
                {
                    case 0:
                        l_cell = new
                        {
                            value = ((nsLaoDongBase)ultraRow.ListObject).PA ?? string.Empty
                        };
                        // For Loai 0, PA "1" makes the listed cells read-only. Any other PA goes
                        // on to the loop below, which disables them.
                        if (l_cell.value == "1")
                        {
                            foreach (var item in listCell)
                            {
                                ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                            }
                            break;
                        }
                        foreach (var item in listCell)
                        {
                            // With no Ghichu and PA "20160101", TienLuong is disabled like the
                            // other cells; this test only skips the general assignment.
                            if (((nsLaoDongBase)ultraRow.ListObject).Ghichu == null && ((nsLaoDongBase)ultraRow.ListObject).PA == "20160101" && item == _mapName.NameProperty(_ => _.TienLuong))
                            {
                                ultraRow.Cells[item].Activation = Activation.Disabled;
                                continue;

                            }
                            if (((nsLaoDongBase)ultraRow.ListObject).Ghichu == null && ((nsLaoDongBase)ultraRow.ListObject).PA == "0" && item == _mapName.NameProperty(_ => _.TienLuong))
                            {
                                continue;
                            }
                            ultraRow.Cells[item].Activation = Activation.Disabled;
                        }
                        break;
                    case 1:
                        l_cell = new
                        {
                            value = ((nsLaoDongBase)ultraRow.ListObject).PA ?? string.Empty
                        };
                        // For Loai 1, PA "1" makes every listed cell read-only and PA "3" has its
                        // own rule. Any other PA leaves the cells as they were.
                        if (l_cell.value == "1")
                        {
                            foreach (var item in listCell)
                            {
                                ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                            }
                            break;
                        }
                        if (l_cell.value == "3")
                        {
                            foreach (var item in listCell)
                            {
                                // PhuCapTNVK_DK is disabled rather than made read-only, and only
                                // when its key is in the list. Every other listed cell becomes
                                // read-only.
                                if (item == _mapName.NameProperty(_ => _.PhuCapTNVK_DK))
                                {
                                    ultraRow.Cells[_mapName.NameProperty(_ => _.PhuCapTNVK_DK)].Activation = Activation.Disabled;
                                    continue;
                                }
                                ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                            }
                            break;
                        }
                        break;
                    case 2:
                        l_cell = new
                        {
                            value = ((nsLaoDongBase)ultraRow.ListObject).PA ?? string.Empty
                        };
                        // Loai 2 follows the same pattern as Loai 1, except that under PA "3"
                        // PhuCapTNNghe_DK is the cell disabled. Its key is always listed.
                        if (l_cell.value == "1")
                        {
                            foreach (var item in listCell)
                            {
                                ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                            }
                            break;
                        }
                        if (l_cell.value == "3")
                        {
                            foreach (var item in listCell)
                            {
                                if (item == _mapName.NameProperty(_ => _.PhuCapTNNghe_DK))
                                {
                                    ultraRow.Cells[_mapName.NameProperty(_ => _.PhuCapTNNghe_DK)].Activation = Activation.Disabled;
                                    continue;
                                }
                                ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                            }
                            break;
                        }
                        break;
                    case 3:
                        l_cell = new
                        {
                            value = ((nsLaoDongBase)ultraRow.ListObject).PA ?? string.Empty
                        };
                        // For Loai 3, each PA first removes keys from listCell so that those cells
                        // keep their current Activation, then makes the remaining cells read-only.
                        // For PA "2" the spared cells are PhuCapTNVK, TienLuong_DK, TienLuong and
                        // Ghichu. Removing a key that is not present, such as Ghichu when it is
                        // null, does nothing.
                        if (l_cell.value == "2")
                        {
                            listCell.Remove(_mapName.NameProperty(_ => ((nsLaoDongBase)_).PhuCapTNVK));
                            listCell.Remove(_mapName.NameProperty(_ => _.TienLuong_DK));
                            listCell.Remove(_mapName.NameProperty(_ => ((nsLaoDongBase)_).TienLuong));
                            listCell.Remove(_mapName.NameProperty(_ => ((nsLaoDongBase)_).Ghichu));
                            foreach (var item in listCell)
                            {
                                ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                            }
                            break;
                        }
                        // PA "3" spares PhuCapTNVK and TienLuong. TienLuong_DK, PhuCapCV and the
                        // other remaining cells, Ghichu when listed, become read-only.
                        if (l_cell.value == "3")
                        {
                            listCell.Remove(_mapName.NameProperty(_ => ((nsLaoDongBase)_).PhuCapTNVK));
                            listCell.Remove(_mapName.NameProperty(_ => ((nsLaoDongBase)_).TienLuong));
                            foreach (var item in listCell)
                            {
                                if (((nsLaoDongBase)ultraRow.ListObject).Ghichu == null && ((nsLaoDongBase)ultraRow.ListObject).PA == "20160101" && item == _mapName.NameProperty(_ => _.PhuCapCV))
                                {
                                    ultraRow.Cells[item].Activation = Activation.Disabled;
                                    continue;

                                }
                                ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                            }
                            break;
                        }
                        // PA "4" spares only TienLuong_DK and Ghichu, so PhuCapTNVK and TienLuong
                        // are among the cells made read-only.
                        if (l_cell.value == "4")
                        {
                            listCell.Remove(_mapName.NameProperty(_ => _.TienLuong_DK));
                            listCell.Remove(_mapName.NameProperty(_ => ((nsLaoDongBase)_).Ghichu));
                            foreach (var item in listCell)
                            {
                                if (((nsLaoDongBase)ultraRow.ListObject).Ghichu == null && ((nsLaoDongBase)ultraRow.ListObject).PA == "20160101" && item == _mapName.NameProperty(_ => _.PhuCapTNVK))
                                {
                                    ultraRow.Cells[item].Activation = Activation.Disabled;
                                    continue;

                                }
                                ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                            }
                            break;
                        }
                        // PA "8" spares the same cells as PA "3" plus TienLuong_DK. Ghichu stays
                        // in the list when present and becomes read-only.
                        if (l_cell.value == "8")
                        {
                            listCell.Remove(_mapName.NameProperty(_ => ((nsLaoDongBase)_).PhuCapTNVK));
                            listCell.Remove(_mapName.NameProperty(_ => _.TienLuong_DK));
                            listCell.Remove(_mapName.NameProperty(_ => ((nsLaoDongBase)_).TienLuong));
                            foreach (var item in listCell)
                            {
                                if (((nsLaoDongBase)ultraRow.ListObject).Ghichu == null && ((nsLaoDongBase)ultraRow.ListObject).PA == "20160101" && item == _mapName.NameProperty(_ => _.PhuCapCV))
                                {
                                    ultraRow.Cells[item].Activation = Activation.Disabled;
                                    continue;

                                }
                                ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                            }
                            break;
                        }
                        // For Loai 3, any other PA changes nothing.
                        break;
                }
            }
            // Applies the comma rule again to whatever keys remain in listCell.
            foreach (var item in listCell)
            {
                if (((nsLaoDongBase)ultraRow.ListObject).PA != null)
                {
                    if (((nsLaoDongBase)ultraRow.ListObject).PA.Contains(","))
                    {
                        l_cell = new
                        {
                            value = ""
                        };
                        ultraRow.Cells[item].Activation = Activation.ActivateOnly;
                    }
                }
            }
        }
    }
}
