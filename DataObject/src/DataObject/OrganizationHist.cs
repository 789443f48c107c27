/*
 * A serializable history record that adds no members to OrganizationBase.
 */
#region

using System;

#endregion

namespace DataObject
{
    [Serializable]
    public class OrganizationHist : OrganizationBase
    {
    }
}
