/*
 * thang and nam are non-nullable ints that default to 0. da_ky, da_gui and hasdata are the three
 * boolean flags, and every other property is a string.
 */
namespace JALRERO.Core595.Domain
{
    public interface itkDotKeKhai
    {
        string ma { get; set; }
        string ten { get; set; }
        int thang { get; set; }
        int nam { get; set; }
        string so_ho_so { get; set; }
        bool da_ky { get; set; }
        bool da_gui { get; set; }
        string folder_ket_xuat { get; set; }
        bool hasdata { get; set; }
        string ma_to_khai { get; set; }
        string so_ho_so_ao { get; set; }
    }
}
