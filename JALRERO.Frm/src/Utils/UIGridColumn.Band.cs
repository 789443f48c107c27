using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Linq.Expressions;

namespace JALRERO.Frm.Utils
{
    public static partial class UIGridColumn
    {
        /// <summary>Sets the value list of the band's column named by the property, when the band has that column.</summary>
        public static void SetValueAppearanceAndValueList<T>(this UltraGridBand band, Expression<Func<T, object>> property, ValueList valueList)
        {
            // a value-type property comes boxed: Convert(x.Prop)
            Expression body = property.Body is UnaryExpression boxed ? boxed.Operand : property.Body;
            string name = ((MemberExpression)body).Member.Name;
            if (band.Columns.Exists(name))
                band.Columns[name].ValueList = valueList;
        }
    }
}
