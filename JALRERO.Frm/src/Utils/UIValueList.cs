/*
 * Builds Infragistics ValueList objects for grid cells, either from enum members or from object
 * lists read by reflection, and refreshes dependent dropdowns in a grid row. CreateValueList is
 * the shared builder. GetVlstAuto and GetVlstAuto2 fetch a child list from
 * ResourceFactory.Instance, keyed on the first cell's value and, for deeper levels, on the
 * district and ward cells too. They bind that list to the dependent cell and may clear its value.
 * GetValueColumnList reads a selected item's data value back, and GetTextAuto copies a code cell's
 * display text into another cell. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using JALRERO.Core;
using JALRERO.Core595.DanhMuc;
using JALRERO.Enum;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Utils;
using JALRERO.Services;
using System.Runtime.CompilerServices;
using JALRERO.Core.Domain;

namespace JALRERO.Frm.Utils
{
    public static class UIValueList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList GetValueListEnum<TEnum>(int loai = 0)
        {
            // A non-enum type argument returns null rather than an empty list, so callers must
            // check for null.
            if (!typeof(TEnum).IsEnum)
                return null;
            ValueList lstObject = new ValueList();
            foreach (var item in EnumHelper.GetEnumListModels<TEnum>())
            {
                // With loai 1 the member's Name is stored as the data value; any other loai stores
                // its integer value. ValueString is the display text in both cases. For example, a
                // member named X with value 2 is stored as "X" when loai is 1, and as 2 otherwise.
                if (loai == 1)
                {
                    lstObject.ValueListItems.Add(item.Name, item.ValueString);
                }
                else
                {
                    lstObject.ValueListItems.Add(item.ValueInt, item.ValueString);
                }
            }
            return lstObject;
        }

        // Add value into value list cho combo box
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList CreateValueList<T>(List<T> lstObject, string nameValue = "", string nameText = "", bool addTag = false)
        {
            //Tao value List
            ValueList lst = new ValueList();
            // A null input list yields an empty ValueList, not null.
            if (lstObject != null)
            {
                //Lay cac thuoc tinh
                foreach (T obj in lstObject)
                {
                    //Add nameValue, nameText tu dmBase - muc dich su dung UIValueList nhu cu khong phai sua lai tren cac Form
                    PropertyInfo proValue = null;
                    PropertyInfo proText = null;
                    // Properties are looked up on each object's runtime type. Empty nameValue or
                    // nameText fall back to the property names "ma" and "ten".
                    proValue = obj.GetType().GetProperty(!string.IsNullOrEmpty(nameValue) ? nameValue : "ma");
                    proText = obj.GetType().GetProperty(!string.IsNullOrEmpty(nameText) ? nameText : "ten");
                    // If either property is missing on any object, the method throws, and the
                    // items already added are discarded with the unreturned list.
                    if (proValue != null && proText != null)
                    {
                        //Lay value cua cac thuoc tinh
                        //Value
                        object value = proValue.GetValue(obj, null);
                        //Text
                        object text = proText.GetValue(obj, null);
                        // Objects whose text property is null are skipped. A null data value is
                        // still accepted as long as the text is present.
                        if (text != null)
                        {
                            ValueListItem item = new ValueListItem
                            {
                                //Add Value, Text
                                DataValue = value,
                                DisplayText = text.ToString()
                            };

                            // With addTag the whole source object rides on the item, so a caller
                            // can get the full record back from a selection.
                            if (addTag)
                                item.Tag = obj;
                            //Add vào value list
                            lst.ValueListItems.Add(item);
                        }
                    }
                    else
                        throw new Exception("Lỗi không bắt được dữ liệu");
                }
            }
            return lst;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetValueColumnList(this UltraGridCell ultraGirdcCell)
        {
            // ValueListResolved is the list the cell actually uses. Only a concrete ValueList is
            // handled; any other list type returns null.
            if (ultraGirdcCell != null && ultraGirdcCell.ValueListResolved is ValueList)
            {
                var valueList = (ValueList)ultraGirdcCell.ValueListResolved;
                // The value list's SelectedItem is read, not the cell's Value, so the result
                // follows the list's current selection.
                if (valueList.SelectedItem is ValueListItem)
                {
                    ValueListItem valueListItem = (ValueListItem)valueList.SelectedItem;

                    if (valueListItem != null)
                        return valueListItem.DataValue;

                    return null;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Handles only the district, ward and hospital levels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetVlstAuto2(UltraGridCell tinhthanhCell, UltraGridCell quanhuyenORbenhvienCell, Cap cap, UltraGridCell phuongxaCell = null, UltraGridCell thonxomCell = null
            )
        {
            // When the first cell is missing or empty, the method returns without touching the
            // dependent cells. Their previous lists and values stay as they were.
            if (tinhthanhCell == null || tinhthanhCell.Value == null)
            {
                return;
            }
            var matinhthanh = tinhthanhCell.Value;
            if (!StringUtil.IsNotNull(matinhthanh.ToString()))
            {
                return;
            }

            //Lay quan huyen
            if (cap == Cap.CapHuyen)
            {
                // The district list is keyed by the province code's string form.
                var lstquanhuyen = ResourceFactory.Instance.GetListQuanHuyenByMa(matinhthanh.ToString());
                //Tao value list custom để add value và text name khác
                quanhuyenORbenhvienCell.ValueList = CreateValueList(
                                    lstquanhuyen,
                                    "ma",
                                    "ten");
                // The cell is cleared only when every item passes UIGrid.CheckValueCell and
                // differs from the current value. For example, with items "01" and "02" and a
                // value of "03", every item differs, so the value is cleared; with a value of
                // "02", the "02" item fails the test and the value is kept. An empty list makes
                // All return true, so the value is always cleared.
                if (lstquanhuyen.All(t => UIGrid.CheckValueCell(quanhuyenORbenhvienCell) && t.ma != quanhuyenORbenhvienCell.Value.ToString()))
                {
                    quanhuyenORbenhvienCell.Value = null;
                }
                return;
            }

            if (cap == Cap.CapXa)
            {
                object maquanhuyen = quanhuyenORbenhvienCell.Value;
                // Wards need both a district value and a ward cell. If either is missing, control
                // falls through the later checks, none of which match this level, so nothing
                // changes.
                if (maquanhuyen != null && StringUtil.IsNotNull(maquanhuyen.ToString()) && phuongxaCell != null)
                {
                    var lstphuongxa = ResourceFactory.Instance.GetListXaPhuongByMa(matinhthanh.ToString(), maquanhuyen.ToString());
                    phuongxaCell.ValueList = CreateValueList(lstphuongxa, "ma", "ten");
                    if (lstphuongxa.All(t => UIGrid.CheckValueCell(phuongxaCell) && t.ma != phuongxaCell.Value.ToString()))
                    {
                        phuongxaCell.Value = null;
                    }
                    return;
                }
            }

            // At this level the second cell receives the hospital list keyed by province, instead
            // of a district list.
            if (cap == Cap.CapBenhVien)
            {
                var lstbenhvien = ResourceFactory.Instance.GetListBenhVienByMa(matinhthanh.ToString());
                quanhuyenORbenhvienCell.ValueList = CreateValueList(lstbenhvien
                    , "ma"
                    , "ten");
                if (lstbenhvien.All(t => UIGrid.CheckValueCell(quanhuyenORbenhvienCell) && t.ma != quanhuyenORbenhvienCell.Value.ToString()))
                {
                    quanhuyenORbenhvienCell.Value = null;
                }
            }
        }

        /// <summary>
        /// Same flow as GetVlstAuto2, extended with hamlet, benefit-group and bank levels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetVlstAuto(UltraGridCell tinhthanhCell, UltraGridCell quanhuyenORbenhvienCell, Cap cap, UltraGridCell phuongxaCell = null, UltraGridCell thonxomCell = null
             )
        {
            if (tinhthanhCell == null || tinhthanhCell.Value == null)
            {
                return;
            }
            object matinhthanh = tinhthanhCell.Value;
            if (!StringUtil.IsNotNull(matinhthanh.ToString()))
            {
                return;
            }

            // Declared once and assigned inside whichever branch needs them.
            object maphuongxa;
            object maquanhuyen;

            if (cap == Cap.CapHuyen)
            {
                var lstHuyen = ResourceFactory.Instance.GetListQuanHuyenByMa(matinhthanh.ToString());
                //Tao value list custom để add value và text name khác
                quanhuyenORbenhvienCell.ValueList = CreateValueList(
                                    lstHuyen,
                                    "ma",
                                    "ten");
                if (lstHuyen.All(t => UIGrid.CheckValueCell(quanhuyenORbenhvienCell) && t.ma != quanhuyenORbenhvienCell.Value.ToString()))
                {
                    quanhuyenORbenhvienCell.Value = null;
                }
                return;
            }

            if (cap == Cap.CapXa)
            {
                maquanhuyen = quanhuyenORbenhvienCell.Value;
                if (maquanhuyen != null && StringUtil.IsNotNull(maquanhuyen.ToString()) && phuongxaCell != null)
                {
                    var lstXa = ResourceFactory.Instance.GetListXaPhuongByMa(matinhthanh.ToString(), maquanhuyen.ToString());
                    phuongxaCell.ValueList = CreateValueList(lstXa, "ma", "ten");
                    if (lstXa.All(t => UIGrid.CheckValueCell(phuongxaCell) && t.ma != phuongxaCell.Value.ToString()))
                    {
                        phuongxaCell.Value = null;
                    }
                    return;
                }
            }

            // Hamlets need the province, district and ward values plus a hamlet cell. The three
            // codes together select the list.
            if (cap == Cap.CapThon && phuongxaCell != null)
            {
                maquanhuyen = quanhuyenORbenhvienCell.Value;
                maphuongxa = phuongxaCell.Value;
                if (maquanhuyen != null && StringUtil.IsNotNull(maquanhuyen.ToString())
                    && maphuongxa != null && StringUtil.IsNotNull(maphuongxa.ToString())
                    && thonxomCell != null)
                {
                    // The lookup goes from province to district to ward. Each code is passed as
                    // its string form.
                    var lstThonXom = ResourceFactory.Instance.GetListThonXomByMa(matinhthanh.ToString(), maquanhuyen.ToString(), maphuongxa.ToString());

                    thonxomCell.ValueList = CreateValueList(
                                        lstThonXom,
                                        "ma",
                                        "ten");
                    // Same clearing rule as the other levels, applied to the hamlet cell.
                    if (lstThonXom.All(t => UIGrid.CheckValueCell(thonxomCell) && t.ma != thonxomCell.Value.ToString()))
                    {
                        thonxomCell.Value = null;
                    }
                    return;
                }
            }

            if (cap == Cap.CapBenhVien)
            {
                var lstBenhVien = ResourceFactory.Instance.GetListBenhVienByMa(matinhthanh.ToString());
                quanhuyenORbenhvienCell.ValueList = CreateValueList(lstBenhVien
                    , "ma"
                    , "ten");
                if (lstBenhVien.All(t => UIGrid.CheckValueCell(quanhuyenORbenhvienCell) && t.ma != quanhuyenORbenhvienCell.Value.ToString()))
                {
                    quanhuyenORbenhvienCell.Value = null;
                }
                return;
            }

            // For this level and the bank level, the first cell's value is passed as the lookup
            // key. The list lands in the second cell, just as at the district level.
            if (cap == Cap.CapLoaiCheDo)
            {
                var lstNhomHuong = ResourceFactory.Instance.GetListNhomHuongByMa(matinhthanh.ToString());
                //Tao value list custom để add value và text name khác
                quanhuyenORbenhvienCell.ValueList = CreateValueList(
                                    lstNhomHuong,
                                    "ma",
                                    "ten");
                if (lstNhomHuong.All(t => UIGrid.CheckValueCell(quanhuyenORbenhvienCell) && t.ma != quanhuyenORbenhvienCell.Value.ToString()))
                {
                    quanhuyenORbenhvienCell.Value = null;
                }
                return;
            }

            if (cap == Cap.CapNganHang)
            {
                // The bank list is keyed by the first cell's value.
                var lstNganHang = ResourceFactory.Instance.GetListNganHangByMa(matinhthanh.ToString());
                //Tao value list custom để add value và text name khác
                quanhuyenORbenhvienCell.ValueList = CreateValueList(
                                    lstNganHang,
                                    "ma",
                                    "ten");
                // Unlike the other branches, there is no return here, but this is the last check,
                // so the method ends anyway.
                if (lstNganHang.All(t => UIGrid.CheckValueCell(quanhuyenORbenhvienCell) && t.ma != quanhuyenORbenhvienCell.Value.ToString()))
                {
                    quanhuyenORbenhvienCell.Value = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetTextAuto(UltraGridCell maTinhThanh, UltraGridCell tenTinhThanh)
        {
            object matinhthanh2;
            // Each guard stops the copy, leaving the target cell unchanged: a null cell, a null
            // value, an empty code, or empty display text.
            if (maTinhThanh == null)
            {
                return;
            }
            matinhthanh2 = maTinhThanh.Value;

            if (matinhthanh2 == null)
            {

                return;
            }

            if (!StringUtil.IsNotNull(matinhthanh2.ToString()))
            {
                return;
            }

            // Text is the cell's displayed text. For a cell bound to a value list, that is the
            // chosen item's display text rather than its code.
            if (!StringUtil.IsNotNull(maTinhThanh.Text))
            {
                return;
            }
            // The name cell receives the display text as its Value. Any earlier value there is
            // overwritten.
            tenTinhThanh.Value = maTinhThanh.Text;
        }
    }
}
