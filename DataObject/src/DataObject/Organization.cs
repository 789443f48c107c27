/*
 * Extends OrganizationBase with login fields, an extra info string and string views of three
 * inherited dates: sms_ngay_bat_dau, sms_ngay_ket_thuc and amnd_date. Each view formats and parses
 * with the hr-HR culture, so text read from a getter parses back in its setter. The nullable dates
 * map to and from an empty string, while amnd_date never becomes null.
 */
#region

using System;
using System.Globalization;

#endregion

namespace DataObject
{
    [Serializable]
    public class Organization : OrganizationBase
    {
        #region properties

        public virtual string user_name { get; set; }
        public virtual string password { get; set; }
        public virtual string orginfo { get; set; }

        public virtual string sms_ngay_bat_dau_String
        {
            // ToString with only a culture uses that culture's general date and time pattern. A
            // null date yields an empty string.
            get { return sms_ngay_bat_dau != null ? sms_ngay_bat_dau.Value.ToString(new CultureInfo("hr-HR")) : ""; }
            set
            {
                CultureInfo dateTimeFormat = new CultureInfo("hr-HR");
                DateTime dd;
                // Both an empty string and text that TryParse rejects under hr-HR set the date to
                // null. Only accepted text stores a value.
                if (String.IsNullOrEmpty(value))
                    sms_ngay_bat_dau = null;
                else if (DateTime.TryParse(value, dateTimeFormat, System.Globalization.DateTimeStyles.None,
                                           out dd))
                    sms_ngay_bat_dau = dd;
                else
                    sms_ngay_bat_dau = null;
            }
        }

        public virtual string amnd_date_String
        {
            get
            {
                CultureInfo dateTimeFormat = new CultureInfo("hr-HR");
                // amnd_date cannot be null, so this getter always returns a formatted date and
                // never an empty string.
                return amnd_date.ToString(dateTimeFormat);
            }
            set
            {
                CultureInfo dateTimeFormat = new CultureInfo("hr-HR");
                DateTime dd;
                // Unlike the nullable setters, empty or unparseable input just leaves amnd_date
                // unchanged, because a DateTime has no null to fall back to.
                if (String.IsNullOrEmpty(value))
                    return;
                else if (DateTime.TryParse(value, dateTimeFormat, System.Globalization.DateTimeStyles.None,
                                           out dd))
                    amnd_date = dd;
            }
        }

        public virtual string sms_ngay_ket_thuc_String
        {
            get
            {
                // This mirrors sms_ngay_bat_dau_String: null gives an empty string, otherwise the
                // hr-HR general pattern.
                return sms_ngay_ket_thuc != null
                           ? sms_ngay_ket_thuc.Value.ToString(new CultureInfo("hr-HR"))
                           : "";
            }
            set
            {
                CultureInfo dateTimeFormat = new CultureInfo("hr-HR");
                DateTime dd;
                // As with the start date, empty or rejected text clears the end date to null.
                if (String.IsNullOrEmpty(value))
                    sms_ngay_ket_thuc = null;
                else if (DateTime.TryParse(value, dateTimeFormat, System.Globalization.DateTimeStyles.None,
                                           out dd))
                    sms_ngay_ket_thuc = dd;
                else
                    sms_ngay_ket_thuc = null;
            }
        }

        #endregion
    }
}
