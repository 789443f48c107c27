/*
 * Plain data model for one declaration form: its codes, name, model name, description, export and
 * view types, and an integer required flag.
 */
namespace JALRERO.Core595.Model
{
    public class ToKhai : IToKhai
    {
       
        public string MaChuanToKhai { get; set; }

     
        public string tenToKhai { get; set; }

        
        public string MaToKhai { get; set; }

        public string nameModel { get; set; }

        public string MoTaToKhai { get; set; }

        public string LoaiKetXuat { get; set; }

        public string LoaiXem { get; set; }

        public int BatBuoc { get; set; }

        public ToKhai()
        {

            // New instances start with BatBuoc at 1 unless a caller or object initializer sets
            // another value.
            BatBuoc = 1;
        }

    }
}
