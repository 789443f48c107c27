/*
 * Maps the dmTuyenBenhVien entity to the DM_TUYEN_BENHVIEN table, persisting ID, ma and ten.
 */
using System.Linq.Expressions;
using JALRERO.Core595.DanhMuc;
using FluentNHibernate.Mapping;

namespace JALRERO.ListOfItems
{
  public class dmTuyenBenhVienMap: ClassMap<dmTuyenBenhVien>
  {
    public dmTuyenBenhVienMap()
    {
      Table("DM_TUYEN_BENHVIEN");
      // Callers must set ID before saving.
      Id(x => x.ID).GeneratedBy.Assigned();
      Map(x => x.ma);
      Map(x => x.ten);
    }
  }
}
