/*
 * Defines two identifier enumerations; None comes first in each, so it is the value any
 * default-initialized field takes.
 */
namespace System
{
    public enum ActionId
    {
        None,
        DataSynchronization,
        RequestGetListEmloyeeFromGrid,
        RespondGetListEmloyeeFromGrid,
        ImportExcelSuccess,
        DisplaySplash
    }
    public enum ToKhaiID
    {
        None,
        D03_TS_HN_TAB,
        TK1_TS_HN_TAB,
        LOGIN,
    }
}
