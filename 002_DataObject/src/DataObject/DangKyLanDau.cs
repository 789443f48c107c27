using System;

namespace DataObject
{
    [Serializable]
    public class DangKyLanDau : DangKyDichVuBase
    {
    }
}
