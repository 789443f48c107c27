/*
 * Outcome codes for a declaration batch; NotDataHash implicitly takes 5.
 */
using System;

namespace JALRERO.Enum.ZConstMoi
{
    public enum EDotKeKhai
    {
        None = 0,
        Success = 1,
        Error = 2,
        NoRegisterIVAN = 3,
        NoExistData = 4,
        NotDataHash
    }
}
