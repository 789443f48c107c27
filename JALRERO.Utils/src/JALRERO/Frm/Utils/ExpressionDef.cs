/*
 * Reads the property named by a lambda such as x => x.Name over T and uses its name to build
 * DataColumns, Excel cell descriptions and grid column settings. Each builder requires the lambda
 * body to be a direct property access, so lambdas like x => x.Name.Trim() are rejected with
 * ArgumentException. CreateDataColumn also records a column-to-property pair in MapTableName,
 * which is created on first use and keeps the first entry for each column name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.Utils
{
	public sealed class ExpressionDef<T>
	{
		/// <summary>
		/// Column name to property name; stays null until Map_Column first runs or a caller sets
		/// it.
		/// </summary>
		private IDictionary<string, string> _mapTableName;

		public IDictionary<string, string> MapTableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _mapTableName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_mapTableName = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataColumn CreateDataColumn(Expression<Func<T, string>> property, Type t, string captionColumn = "")
		{
			// The string, bool and int overloads forward to the generic version so callers need
			// not name TR.
			return CreateDataColumn<string>(property, t, captionColumn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataColumn CreateDataColumn(Expression<Func<T, bool>> property, Type t, string captionColumn = "")
		{
			return CreateDataColumn<bool>(property, t, captionColumn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataColumn CreateDataColumn(Expression<Func<T, int>> property, Type t, string captionColumn = "")
		{
			return CreateDataColumn<int>(property, t, captionColumn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataColumn CreateDataColumn<TR>(Expression<Func<T, TR>> property, Type t, string captionColumn = "")
		{
			// A lambda whose result is converted or boxed, e.g. Func<T, object> over an int
			// property, has a UnaryExpression body and fails here.
			MemberExpression memberExpression = property.Body as MemberExpression;
			if (memberExpression == null)
			{
				throw new ArgumentException("Phương thức được hỗ trợ: property, t, captionColumn");
			}
			PropertyInfo member = memberExpression.Member as PropertyInfo;
			if (member == null || member.ReflectedType == null)
			{
				throw new ArgumentException($"Expresssion '{property}' không tham chiếu đến bất kỳ phương thức nào");
			}
			// The column's data type comes from t, not from the property's type, so the two can
			// differ.
			DataColumn dataColumn = new DataColumn(member.Name, t);
			// With no caption given, as judged by StringUtil.IsNull, the caption falls back to the
			// property name.
			if (StringUtil.IsNull(captionColumn))
			{
				dataColumn.Caption = dataColumn.ColumnName;
			}
			else
			{
				dataColumn.Caption = captionColumn;
			}
			// Column and property names are the same here, so the stored pair maps a name to
			// itself.
			Map_Column(member.Name, member.Name);
			return dataColumn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DictonaryWriteExcel CreateDictonaryWriteExcel(Expression<Func<T, string>> property, CellExcel indexColumn, int indexRow, string nameExcel)
		{
			MemberExpression memberExpression = property.Body as MemberExpression;
			if (memberExpression == null)
			{
				throw new ArgumentException("Phương thức được hỗ trợ: property, indexColumn,indexRow,nameExcel");
			}
			PropertyInfo member = memberExpression.Member as PropertyInfo;
			if (member == null || member.ReflectedType == null)
			{
				throw new ArgumentException($"Expresssion '{property}' không tham chiếu đến bất kỳ phương thức nào");
			}
			DictonaryWriteExcel obj = new DictonaryWriteExcel
			{
				NameProperty = member.Name,
				CellIndex = indexColumn,
				RowIndex = indexRow,
				DisplayMember = nameExcel
			};
			return obj;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CauHinhCotGrid CreateCauHinh(Expression<Func<T, string>> property, CauHinhCotGrid cauHinhCotGrid)
		{
			MemberExpression memberExpression = property.Body as MemberExpression;
			if (memberExpression == null)
			{
				throw new ArgumentException("Phương thức được hỗ trợ: property, cauHinhCotGrid");
			}
			PropertyInfo member = memberExpression.Member as PropertyInfo;
			if (member == null || member.ReflectedType == null)
			{
				throw new ArgumentException($"Expresssion '{property}' không tham chiếu đến bất kỳ phương thức nào");
			}
			// The passed-in object is changed and returned, so the caller's instance gets KeyCot
			// as well.
			cauHinhCotGrid.KeyCot = member.Name;
			return cauHinhCotGrid;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Map_Property<TTResult>(DataColumn col, Action<string, string> maptable, Expression<Func<T, TTResult>> property)
		{
			MemberExpression memberExpression = property.Body as MemberExpression;
			if (memberExpression == null)
			{
				throw new ArgumentException("Phương thức được hỗ trợ: col, maptable, property");
			}
			PropertyInfo member = memberExpression.Member as PropertyInfo;
			// Unlike the other builders, a member that is not a property, such as a field, is
			// skipped without an exception, and the pair goes to the maptable callback rather than
			// into MapTableName.
			if (member != null)
			{
				maptable(col.ColumnName, member.Name);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Map_Column(string nameColumn, string nameProperty)
		{
			if (MapTableName == null)
			{
				MapTableName = new Dictionary<string, string>();
			}
			// A repeated column name is ignored instead of throwing, so the first mapping wins.
			if (!MapTableName.ContainsKey(nameColumn))
			{
				MapTableName.Add(nameColumn, nameProperty);
			}
		}
	}
}
