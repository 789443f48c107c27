using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.M01BHSB;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of M01BHSB_595 (implemented by tkM01BHSB_595Service).
    /// </summary>
    public interface ItkM01BHSB_595Service : ItkService<M01BHSB_595, Guid>, IBaseService<M01BHSB_595, Guid>
    {
    }
}
