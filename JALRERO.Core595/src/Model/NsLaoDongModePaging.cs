/*
 * Carries a list of NsLaoDongModel items with an integer Total, the list starting empty rather
 * than null.
 */
namespace JALRERO.Core595.Model
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class NsLaoDongModePaging
    {
        public NsLaoDongModePaging()
        {
            this.LstNsLaoDongModels = new List<NsLaoDongModel>();
        }

        public List<NsLaoDongModel> LstNsLaoDongModels { get; set; }

        public int Total { get; set; }
    }
}
