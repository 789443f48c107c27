/*
 * Extends DataObject.SMSRegister with string views of the ngay_bat_dau and ngay_ket_thuc dates,
 * formatted and parsed with the culture named by BaseDAL.DAL.CULTURE_EN.
 */
using System;
using System.Globalization;

namespace SQL_DAL_595.Model
{
    public class SMSRegisterModel : DataObject.SMSRegister
    {
        public string str_ngay_bat_dau
        {
            get
            {
                CultureInfo culture = new CultureInfo(BaseDAL.DAL.CULTURE_EN);
                // Uses the culture's default date and time pattern, which the setter can parse
                // back, though fractions of a second are dropped.
                return this.ngay_bat_dau.ToString(culture);
            }

            set
            {
                CultureInfo culture = new CultureInfo(BaseDAL.DAL.CULTURE_EN);
                // A null or empty string stores the current local time rather than clearing the
                // date; text the culture cannot parse makes DateTime.Parse throw.
                this.ngay_bat_dau = ((!string.IsNullOrEmpty(value)) ? DateTime.Parse(value, culture) : DateTime.Now);
            }
        }

        public string str_ngay_ket_thuc
        {
            get
            {
                CultureInfo culture = new CultureInfo(BaseDAL.DAL.CULTURE_EN);
                return this.ngay_ket_thuc.ToString(culture);
            }

            set
            {
                CultureInfo culture = new CultureInfo(BaseDAL.DAL.CULTURE_EN);
                // Same rule as the start date: empty input becomes DateTime.Now.
                this.ngay_ket_thuc = ((!string.IsNullOrEmpty(value)) ? DateTime.Parse(value, culture) : DateTime.Now);
            }
        }
    }
}
