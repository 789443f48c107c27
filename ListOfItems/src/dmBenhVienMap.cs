/*
 * Maps the dmBenhVien entity to the dmbenhvien table with Fluent NHibernate: an assigned
 * identifier plus eleven plain column properties, two of them and the ID read through getters
 * declared on dmBase. Each mapping builds by hand the expression tree for a lambda of the form
 * instance => instance.Property, looking the getter up by name with reflection and handing the
 * lambda to Id or Map.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.DanhMuc;

namespace ListOfItems
{
	public class dmBenhVienMap : ClassMap<dmBenhVien>
	{
		/// <summary>
		/// All mapping is declared in the constructor, so a missing getter fails as soon as the map
		/// is instantiated rather than at query time.
		/// </summary>
		public dmBenhVienMap()
		{
            // The table name is given explicitly, while column names are left to Fluent
            // NHibernate's default of the property name.
            this.Table("dmbenhvien");
            // Expression.Property accepts a getter MethodInfo in place of a PropertyInfo. If
            // GetMethod returns null because a property was renamed or removed, the call throws
            // when this map is constructed.
            var instance = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            // GeneratedBy.Assigned means NHibernate generates no key, so the application must set
            // ID on each new dmBenhVien before it is saved.
            this.Id(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance, typeof(JALRERO.Core595.DanhMuc.dmBase).GetMethod("get_ID")), 
                new System.Linq.Expressions.ParameterExpression[] { instance }))
                .GeneratedBy.Assigned();
            // The ma and ten getters are looked up on dmBase, not on dmBenhVien, because that is
            // where they are declared; the ID mapping above does the same.
            var instance2 = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            this.Map(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance2, typeof(JALRERO.Core595.DanhMuc.dmBase).GetMethod("get_ma")), 
                new System.Linq.Expressions.ParameterExpression[] { instance2 }));
            var instance3 = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            this.Map(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance3, typeof(JALRERO.Core595.DanhMuc.dmBase).GetMethod("get_ten")), 
                new System.Linq.Expressions.ParameterExpression[] { instance3 }));
            // From here on, each getter is resolved on dmBenhVien itself, so these properties must
            // be public members of that class for GetMethod to find them.
            var instance6 = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            this.Map(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance6, typeof(dmBenhVien).GetMethod("get_ma_tinh_thanh")), 
                new System.Linq.Expressions.ParameterExpression[] { instance6 }));
            var instance7 = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            this.Map(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance7, typeof(dmBenhVien).GetMethod("get_ma_quan_huyen")), 
                new System.Linq.Expressions.ParameterExpression[] { instance7 }));
            var instance9 = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            this.Map(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance9, typeof(dmBenhVien).GetMethod("get_ma_hanh_chinh")), 
                new System.Linq.Expressions.ParameterExpression[] { instance9 }));
            var instance8 = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            this.Map(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance8, typeof(dmBenhVien).GetMethod("get_ma_cap_tren")), 
                new System.Linq.Expressions.ParameterExpression[] { instance8 }));
            var instance4 = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            this.Map(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance4, typeof(dmBenhVien).GetMethod("get_tuyen")), 
                new System.Linq.Expressions.ParameterExpression[] { instance4 }));
            var instance5 = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            this.Map(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance5, typeof(dmBenhVien).GetMethod("get_loai")), 
                new System.Linq.Expressions.ParameterExpression[] { instance5 }));
            var instance11 = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            this.Map(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance11, typeof(dmBenhVien).GetMethod("get_dia_chi")), 
                new System.Linq.Expressions.ParameterExpression[] { instance11 }));
            // Each mapping creates its own ParameterExpression, so the variable names and the
            // order of these blocks don't change the mapping; viet_tat is simply the last column
            // registered.
            var instance10 = System.Linq.Expressions.Expression.Parameter(typeof(dmBenhVien), "instance");
            this.Map(System.Linq.Expressions.Expression.Lambda<System.Func<dmBenhVien, object>>(
                System.Linq.Expressions.Expression.Property(instance10, typeof(dmBenhVien).GetMethod("get_viet_tat")), 
                new System.Linq.Expressions.ParameterExpression[] { instance10 }));
        }
	}
}
