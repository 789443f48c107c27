/*
 * Builds the derived text columns of M01B-HSB rows and the template rows. GenGhiChu joins a row's
 * card, personal and date values into its note. ChangferData fills a target property from a
 * pipe-separated field recipe stored on a dmNhomHuong entry, using reflection on both objects.
 * loadGhiChu applies the note and indicator generators to every row in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using JALRERO.Core595;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using FX.Core;
using NHibernate.Linq;

namespace JALRERO.Service595.Model
{
    public partial class M01BHSB_Model_595_Service : BaseModel
    {
        /// <summary>
        /// Values are concatenated with no separator in a fixed order, and empty or null entries
        /// are dropped before joining.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GenGhiChu(M01BHSB_595_Model item)
        {
            string str = "";
            var lstMaTime = new List<string>();
            if (!string.IsNullOrEmpty(item.MaTheCu))
            {
                lstMaTime.Add(item.MaTheCu ?? "");
            }

            // The commune codes of the old and new card are included only when MaTheMoi is set and
            // SoCon is greater than 0.
            if (!string.IsNullOrEmpty(item.MaTheMoi))
            {
                if (item.SoCon != null)
                {
                    int? checksocon = item.SoCon;

                    if (checksocon > 0)
                    {
                        if (!string.IsNullOrEmpty(item.M01B_MaPhuongXaNhanTheCu))
                        {
                            lstMaTime.Add(item.M01B_MaPhuongXaNhanTheCu.ToString());
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(item.MaTheMoi))
            {
                lstMaTime.Add(item.MaTheMoi ?? "");
            }

            if (!string.IsNullOrEmpty(item.MaTheMoi))
            {
                if (item.SoCon != null)
                {
                    int? checksocon = item.SoCon;

                    if (checksocon > 0)
                    {
                        if (!string.IsNullOrEmpty(item.M01B_MaPhuongXaNhanTheMoi))
                        {
                            lstMaTime.Add(item.M01B_MaPhuongXaNhanTheMoi.ToString());
                        }
                    }
                }
            }

            if (item.NgaySinh != null)
            {
                lstMaTime.Add(item.NgaySinh ?? "");
            }

            if (!string.IsNullOrEmpty(item.MaTinh))
            {
                lstMaTime.Add(item.MaTinh ?? "");
            }

            if (item.GioiTinh != null)
            {
                int? checkgt = item.GioiTinh;
                lstMaTime.Add(checkgt.ToString());
            }

            lstMaTime.Add(item.NoiDKKCB ?? "");

            if (item.HanSDTuNgay != null)
            {
                lstMaTime.Add(item.HanSDTuNgay ?? "");
            }

            if (item.HanSDDenNgay != null)
            {
                lstMaTime.Add(item.HanSDDenNgay ?? "");
            }

            // SoThangDN adds digit codes: "3" when at least 0, "1" when at most 1, and "6" when
            // equal to 3, so 3 gives "36" and 0 gives "31".
            if (item.SoThangDN >= 0)
            {
                lstMaTime.Add("3");
            }

            if (item.SoThangDN <= 1)
            {
                lstMaTime.Add("1");
            }

            if (item.SoThangDN == 3)
            {
                lstMaTime.Add("6");
            }

            if (!string.IsNullOrEmpty(item.NgayDen))
            {
                // A NgayDen made only of whitespace is not added.
                if (!string.IsNullOrWhiteSpace(item.NgayDen))
                {
                    lstMaTime.Add(item.NgayDen.ToString());
                }
            }

            if (!string.IsNullOrEmpty(item.MaDKBD))
            {
                lstMaTime.Add(item.MaDKBD ?? "");
            }

            if (item.NgayDenDN != null)
            {
                lstMaTime.Add(item.NgayDenDN ?? "");
            }

            // Iterates over a copy so that removing empty entries does not change the list being
            // enumerated.
            foreach (string maTime in lstMaTime.ToList())
            {
                if (string.IsNullOrEmpty(maTime))
                {
                    lstMaTime.Remove(maTime);
                }
            }

            str = string.Join("", lstMaTime.ToArray());
            return str;
        }

        /// <summary>
        /// Changes each row in place and returns them in a new list. If any step throws, the
        /// exception is logged at debug level and the input list comes back, with rows before the
        /// failure already updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<M01BHSB_595_Model> loadGhiChu(List<M01BHSB_595_Model> lstItem)
        {
            try
            {
                List<M01BHSB_595_Model> lstM01B_model = new List<M01BHSB_595_Model>();

                foreach (M01BHSB_595_Model item in lstItem)
                {
                    item.MaNhomHuong = item.MaNhomHuong ?? "";
                    item.ChiTieuXacDinh = GenChiTieuXD(item);

                    item.Ghichu = GenGhiChu(item);
                    lstM01B_model.Add(item);
                }

                return lstM01B_model;
            }
            catch (Exception exception)
            {
                LogFile.LogExceptionToFile(exception, LogFileType.Debug, "");
                return lstItem;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CheckHDLD(string input)
        {
            if (!String.IsNullOrEmpty(input))
                return "";
            else
                return "";
        }

        /// <summary>
        /// With isEdit true, the first row is left as it is and the rows after it are numbered 1,
        /// 2, and so on. With isEdit false, all rows are numbered from 1. For three rows, isEdit
        /// true gives (unchanged, "1", "2").
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<M01BHSB_595_Model> SetNumStatus(List<M01BHSB_595_Model> list, bool isEdit = true)
        {
            if (list != null && list.Count > 0)
            {
                int count = 0;
                if (isEdit == false)
                {
                    count = 1;
                }

                foreach (M01BHSB_595_Model item in list)
                {
                    if (count != 0)
                    {
                        item.STT_Str = count.ToString();
                    }

                    count++;
                }
            }

            return list;
        }

        /// <summary>
        /// Returns without change unless KeyColumn names a non-null string property of dmNhomHuong.
        /// keyM01B must name a writable string property of the model, or the final reflection call
        /// fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ChangferData(dmNhomHuong dmNhomHuong, string KeyColumn, M01BHSB_595_Model M01B_HD_model,
            string keyM01B)
        {
            PropertyInfo propNhomHuong = dmNhomHuong.GetType().GetProperty(KeyColumn);
            var valdmNhomHuong = propNhomHuong != null ? propNhomHuong.GetValue(dmNhomHuong, null) : null;
            if (propNhomHuong == null || propNhomHuong.PropertyType != typeof(string) || valdmNhomHuong == null)
            {
                return;
            }

            List<string> lstgetChiTieuXD = new List<string>();
            // Each '|' part is a property name, a "Label=Prop" pair, or alternatives "A~B" where
            // the first non-null value wins. For example, "A~B|Lbl=C|D" with A null, B "x", C "5"
            // and D "7" gives "x;Lbl;5;7".
            string[] arrystrdmNhomHuong = valdmNhomHuong.ToString().Split('|');
            lstgetChiTieuXD.AddRange(arrystrdmNhomHuong.ToList());
            string getisComponentInNhomHuong = string.Empty;
            int checkCountLoop = 0;
            foreach (var cht in lstgetChiTieuXD)
            {
                string value = string.Empty;
                Dictionary<string, string> dicFielddRemove = new Dictionary<string, string>();
                if (cht.Contains("~"))
                {
                    string[] arrycomponent = cht.Split('~');
                    string valueGridview = string.Empty;
                    for (int i = 0; i < arrycomponent.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(valueGridview))
                        {
                            continue;
                        }

                        PropertyInfo propty = M01B_HD_model.GetType().GetProperty(arrycomponent[i]);
                        object val = propty != null ? propty.GetValue(M01B_HD_model, null) : null;
                        if (propty != null && val != null)
                        {
                            valueGridview = val.ToString();
                        }
                    }

                    value = value + valueGridview;
                }
                else if (cht.Contains("="))
                {
                    string[] strArryformuladisable = cht.Split('=');
                    // A part with more or fewer than one '=' adds nothing, so it is skipped.
                    if (strArryformuladisable.Count() == 2)
                    {
                        dicFielddRemove.Add(strArryformuladisable[0], strArryformuladisable[1]);
                    }
                }
                else
                {
                    dicFielddRemove.Add(cht, "");
                }

                if (dicFielddRemove.Count == 1)
                {
                    KeyValuePair<string, string> field = dicFielddRemove.FirstOrDefault();
                    PropertyInfo property = M01B_HD_model.GetType().GetProperty(field.Key);
                    object val = property != null ? property.GetValue(M01B_HD_model, null) : null;
                    // Values that are null or only whitespace produce nothing for that part.
                    if (property != null && val != null && !string.IsNullOrEmpty(val.ToString().Trim()))
                    {
                        value = value + dicFielddRemove[field.Key] +
                                (!string.IsNullOrEmpty(dicFielddRemove[field.Key]) ? ";" : string.Empty) +
                                val.ToString();
                    }
                }

                // The count includes skipped parts. The separator is left off only when the final
                // part itself produced a value.
                checkCountLoop++;
                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }

                getisComponentInNhomHuong = getisComponentInNhomHuong + value;
                if (checkCountLoop == lstgetChiTieuXD.Count)
                {
                    continue;
                }

                getisComponentInNhomHuong = getisComponentInNhomHuong + ";";
            }

            M01B_HD_model.GetType().GetProperty(keyM01B).SetValue(M01B_HD_model, getisComponentInNhomHuong, null);
        }

        /// <summary>
        /// Concatenates the 18-row template for loaiDeNghi "1" with the one for "2", giving 36 rows
        /// in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<M01BHSB_595_Model> GenerateTemplate()
        {
            string Value = (1).ToString();
            List<M01BHSB_595_Model> lstModel = new List<M01BHSB_595_Model>();
            lstModel = GenerateTemplate(Value);

            List<M01BHSB_595_Model> lstModel1 = new List<M01BHSB_595_Model>();
            lstModel1.AddRange(lstModel);
            Value = (2).ToString();
            lstModel = GenerateTemplate(Value);
            lstModel1.AddRange(lstModel);
            return lstModel1;
        }
    }
}
