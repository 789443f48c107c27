/*
 * Declares common identity and amend fields. System supplies Guid and DateTime, and amnd_type is
 * the only nullable value-type field.
 */
using System;

namespace JALRERO.Core595.Domain
{
    public interface Idomain
    {
        Guid ID { get; set; }
        DateTime amnd_date { get; set; }
        bool amnd_state { get; set; }
        String amnd_officer { get; set; }
        Guid amnd_prev { get; set; }
        int? amnd_type { get; set; }
        String to_chuc_id { get; set; }
    }
}
