/*
 * Climbs index levels up the parent chain of a grid row: 1 returns the direct parent, and 2
 * returns the grandparent. It returns null if the chain ends first; an index of zero or less never
 * reaches 0, so that path also ends with null.
 */
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm
{
    public static class UltraGridRowExtension
    {
       public static UltraGridRow GetRootRow(this UltraGridRow row, int index)
        {
            if (row.ParentRow == null)
            {
                return null;
            }
            index--;
            if (index == 0)
            {
                return row.ParentRow;
            }
            return GetRootRow(row.ParentRow, index);
        }
    }
}
