/*
 * Builds per-column Excel style entries (DictonaryWriteExcel) for export rows.
 * AddDinhDangChoDongTeamplate replaces a row's style_excel list and makes STT_str and HoTen bold
 * for Loai 0, 34, 12 or 6. For Loai 0 it also marks every template column bold, reusing entries
 * already present. AddStyleSo appends one entry for a single property chosen by a lambda, picking
 * a whole-number or coefficient style from that property's value.
 */
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Service595;
using FX.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace JALRERO.Interfaces595.Model
{
    /// <summary>
    /// Xây lớp này để quản lý thông tin
    ///</summary>
    public partial class D02TS_Model_595_HNService : BaseModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDinhDangChoDongTeamplate(D02TS_LaoDong_595_HN_ModelExcel hsMau)
        {
            // The template is fetched with empty arguments only for its column list, which just
            // the Loai 0 branch below uses.
            D02Excel d02Excel = TeamPlate_TNHS("", "", "", "", "", "", "");
            hsMau.style_excel = new List<DictonaryWriteExcel>();
            DictonaryWriteExcel dictonaryWriteExcel = new DictonaryWriteExcel();
            // Loai 6 gets the same bold setting as 0, 34 and 12; any other value leaves Bold
            // unset.
            if (hsMau.Loai == 0 || hsMau.Loai == 34 || hsMau.Loai == 12)
            {
                dictonaryWriteExcel.Bold = true;
            }
            else if (hsMau.Loai == 6)
            {
                dictonaryWriteExcel.Bold = true;
            }
            dictonaryWriteExcel.NameProperty = this.d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model d02TSView) => d02TSView.STT_str);
            hsMau.style_excel.Add(dictonaryWriteExcel);

            // HoTen's entry is a copy of the STT_str entry, so it carries the same bold setting.
            DictonaryWriteExcel dictonaryWriteExcel2 = ObjectUtil.CloneObject<DictonaryWriteExcel>(dictonaryWriteExcel);
            dictonaryWriteExcel2.NameProperty = this.d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model d02TSView) => d02TSView.HoTen);
            hsMau.style_excel.Add(dictonaryWriteExcel2);

            if (hsMau.Loai == 0)
            {
                foreach (var item in d02Excel.DanhSachTeamplateExcel)
                {
                    // An entry already present for the column, such as STT_str or HoTen, is made
                    // bold instead of being added a second time.
                    if (hsMau.style_excel.Any(c => c.NameProperty == item.NameProperty))
                    {
                        hsMau.style_excel.FirstOrDefault(c => c.NameProperty == item.NameProperty).Bold = true;
                        continue;
                    }
                    DictonaryWriteExcel dictonaryWriteExcel3 = new DictonaryWriteExcel();
                    dictonaryWriteExcel3.NameProperty = item.NameProperty;
                    dictonaryWriteExcel3.Bold = true;
                    hsMau.style_excel.Add(dictonaryWriteExcel3);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddStyleSo<TKey>(D02TS_LaoDong_595_HN_ModelExcel d02TSView, Expression<Func<D02TS_LaoDong_595_HN_ModelExcel, TKey>> property)
        {
            try
            {
                // Only a direct member access such as x => x.TienLuong gets past this check; a
                // method call or computed expression throws.
                if (!(property.Body is MemberExpression memberExpression))
                {
                    throw new ArgumentException("FNcaBGiVDr(3266)");
                }

                if (!(memberExpression.Member is PropertyInfo propertyInfo) || propertyInfo.ReflectedType == null)
                {
                    throw new ArgumentException(string.Format("FNcaBGiVDr(3318)", property));
                }

                DictonaryWriteExcel item = new DictonaryWriteExcel
                {
                    NameProperty = propertyInfo.Name
                };

                object tValue = propertyInfo.GetValue(d02TSView, null);
                if (tValue != null)
                {
                    // The property's declared type, not the runtime value, decides whether it
                    // counts as numeric; integers, strings and other types get Normal.
                    if (property.Body.Type == typeof(double) || property.Body.Type == typeof(double?) ||
                        property.Body.Type == typeof(decimal) || property.Body.Type == typeof(decimal?) ||
                        property.Body.Type == typeof(float) || property.Body.Type == typeof(float?))
                    {
                        // A decimal is tested exactly, while other types go through double, so
                        // 12.0 gives DangSoNguyen and 12.5 gives DangHeSo.
                        if (tValue is decimal dValue ? dValue % 1 == 0 : Convert.ToDouble(tValue) % 1 == 0)
                        {
                            item.Style = StyleExcel.DangSoNguyen;
                        }
                        else
                        {
                            item.Style = StyleExcel.DangHeSo;
                        }
                    }
                    else
                    {
                        item.Style = StyleExcel.Normal;                       
                    }
                }
                else
                {
                    item.Style = StyleExcel.Normal;
                }
                d02TSView.style_excel.Add(item);
            }
            catch (Exception exception)
            {
                // Every failure, including the argument checks above, leaves as an
                // ArgumentException that keeps the original exception as its inner exception.
                throw new ArgumentException(exception.Message, exception);
            }
        }
    }  
}
