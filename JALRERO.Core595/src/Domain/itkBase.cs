/*
 * Extends Idomain with two string identifiers and the Guid dot_ke_khai_id.
 */
using System;

namespace JALRERO.Core595.Domain
{
    public interface itkBase : Idomain
    {
        string ma_quy_trinh { get; set; }
        Guid dot_ke_khai_id { get; set; }
        string ID_ToKhai { get; set; }
    }
}
