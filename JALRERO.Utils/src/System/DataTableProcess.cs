/*
 * Converts between typed objects and ADO.NET DataTable and DataRow values by reflection, in both
 * directions. Lists become tables through Convert_FromList_ToDataTable or ToDataTable, and
 * CreateRow builds one row from an object. CreateEntity fills an object from a row and hands each
 * cell to SetValueToString, which chooses a conversion from the cell type and the property type
 * using a comma-decimal culture. The CreateItemFromRow and ToList families instead turn each cell
 * into text and call Convert.ChangeType in the current thread culture, optionally through a name
 * mapping and a per-item callback. CreateEntity, SetValueToString and the public
 * column-to-property overload log failures through LogFile and carry on, while the other methods
 * skip a failed property or throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;

namespace System
{


	/// <summary>
	/// Helper methods for DataTable.
	/// </summary>
	public static class DataTableProcess
	{


		/// <summary>
		/// De chuyen tu IList sang DataTable
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="data"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataTable Convert_FromList_ToDataTable<T>(IList<T> data)
		{
			// TypeDescriptor supplies the property list, and this same list fixes both the column
			// order and the values read for each row.
			var props = TypeDescriptor.GetProperties(typeof(T));

			var table = new DataTable();
			foreach (PropertyDescriptor prop in props)
			{
				// Column names in a DataTable must be unique, so a repeated property name throws
				// before any row is built.
				if (table.Columns.Cast<DataColumn>().Any(c => c.ColumnName == prop.Name))
				{
					throw new Exception("Thuộc tính bị trùng lắp, Vui lòng kiểm tra lại Entity");
				}

				// A nullable property gets its underlying type, so int? makes an int column,
				// because a DataColumn cannot be typed as Nullable<T>. Null values are stored as
				// DBNull below.
				table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
			}

			foreach (T item in data)
			{
				DataRow row = table.NewRow();

				foreach (PropertyDescriptor prop in props)
				{
					// A null property value becomes DBNull.Value, which is the DataTable marker
					// for an empty cell.
					row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
				}

				table.Rows.Add(row);
			}

			return table;
		}

		/// <summary>
		/// Copy datacolumn 
		/// </summary>
		/// <param name="column"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataColumn CopyTo(this DataColumn column)
		{
			// Copies the schema settings into a new column that belongs to no table, so it can be
			// added to another table. No cell data is copied.
			DataColumn newColumn = new DataColumn(column.ColumnName, column.DataType, column.Expression, column.ColumnMapping);
			newColumn.AllowDBNull = column.AllowDBNull;
			newColumn.AutoIncrement = column.AutoIncrement;
			newColumn.AutoIncrementSeed = column.AutoIncrementSeed;
			newColumn.AutoIncrementStep = column.AutoIncrementStep;
			newColumn.Caption = column.Caption;
			newColumn.DateTimeMode = column.DateTimeMode;
			newColumn.DefaultValue = column.DefaultValue;
			newColumn.MaxLength = column.MaxLength;
			newColumn.ReadOnly = column.ReadOnly;
			newColumn.Unique = column.Unique;
			return newColumn;
		}

		/// <summary>
		/// Tao datarow tu entity
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="table"></param>
		/// <param name="hs"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataRow CreateRow<T>(this DataTable table, T hs)
		{
			// Passes null for columnSkip, which the other overload treats as skipping no columns.
			return CreateRow(table, hs, null);
		}

		/// <summary>
		/// Tao datarow tu entity
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="table"></param>
		/// <param name="hs"></param>
		/// <param name="columnSkip"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataRow CreateRow<T>(this DataTable table, T hs, params string[] columnSkip)
		{
			// NewRow returns a detached row with the table's schema, and the caller still has to
			// add it to table.Rows.
			DataRow dr = table.NewRow();
			foreach (DataColumn column in table.Columns)
			{
				// Columns named in columnSkip, and columns with no public property of the same
				// name on the runtime type of hs, keep the row's default value.
				if (columnSkip != null && columnSkip.Contains(column.ColumnName))
				{
					continue;
				}

				if (hs.GetType().GetProperties().All(c => c.Name != column.ColumnName))
				{
					continue;
				}

				var info = hs.GetType().GetProperty(column.ColumnName);
				if (info == null)
				{
					throw new Exception(string.Format("Object [{0}] that not be emit from object [{1}].", column.ColumnName, hs.GetType().FullName));
				}

				var value = info.GetValue(hs, null);
				// A DateTime column takes the text of the value through ConvertStringToDateVN. A
				// null value, a value failing IsNotNull, or text that ConvertStringToDateVN cannot
				// read stores DBNull.
				if (column.DataType == typeof(DateTime))
				{
					if (value != null && value.ToString().IsNotNull())
					{
						if (value.ToString().ConvertStringToDateVN() != null)
						{
							dr[column.ColumnName] = value.ToString().ConvertStringToDateVN().Value;
							continue;
						}
					}
					dr[column.ColumnName] = DBNull.Value;
				}
				else if (column.DataType == typeof(Boolean) && value != null && value.GetType() != typeof(Boolean))
				{
					// Only a non-bool value reaches this branch. Its text is upper-cased but not
					// trimmed, so "yes" gives true while " yes" and any other text give false. A
					// real bool value goes to the final branch unchanged.
					if (value.ToString().ToUpper().Equals("YES"))
					{
						dr[column.ColumnName] = true;
					}
					else
					{
						dr[column.ColumnName] = false;
					}
				}
				else if (column.DataType == typeof(int))
				{
					int result = 0;
					// An int column accepts any value whose text parses as an int: 42 and "42"
					// both give 42. Inputs such as "4.2", "" or a number beyond the int range
					// store DBNull.
					if (value != null && value.ToString().IsNotNull() && int.TryParse(value.ToString(), out result))
					{
						dr[column.ColumnName] = int.Parse(value.ToString());
					}
					else
					{
						dr[column.ColumnName] = DBNull.Value;
					}
				}
				else if (column.DataType == typeof(double))
				{
					// A double column relies on ConvertStringToDoubleVN to read the text, and a
					// null result from it stores DBNull.
					if (value != null && value.ToString().IsNotNull() && value.ToString().ConvertStringToDoubleVN() != null)
					{
						dr[column.ColumnName] = value.ToString().ConvertStringToDoubleVN();
					}
					else
					{
						dr[column.ColumnName] = DBNull.Value;
					}
				}
				else
				{
					// Every other column type takes the property value as it is, with null mapped
					// to DBNull. A value the column cannot convert makes the row indexer throw.
					dr[column.ColumnName] = value ?? DBNull.Value;
				}
			}
			return dr;
		}

		/// <summary>
		/// Tao entity tu datarow
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="row"></param>
		/// <param name="propertyDefault"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T CreateEntity<T>(this DataRow row, PropertyDefault<T> propertyDefault)
		{
			// Passes null for columnSkip, so no column is skipped.
			return CreateEntity(row, propertyDefault, null);
		}

		/// <summary>
		/// Tao entity tu datarow
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="row"></param>
		/// <param name="columnSkip"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T CreateEntity<T>(this DataRow row, params string[] columnSkip)
		{
			// When propertyDefault is null, no defaults are applied.
			return CreateEntity<T>(row, null, columnSkip);
		}

		/// <summary>
		/// Tao entity tu datarow
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="row"></param>
		/// <param name="propertyDefault"></param>
		/// <param name="columnSkip"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T CreateEntity<T>(this DataRow row, PropertyDefault<T> propertyDefault, params string[] columnSkip)
		{
			// This culture is used for the fallback numeric parsing in SetValueToString. It has a
			// comma as the decimal separator and a dot as the group separator, so "1.234,5" reads
			// as 1234.5.
			CultureInfo ci = new CultureInfo("en-US");
			ci.NumberFormat.PercentDecimalSeparator = ",";
			ci.NumberFormat.PercentGroupSeparator = ".";
			ci.NumberFormat.NumberGroupSeparator = ".";
			ci.NumberFormat.NumberDecimalDigits = 0;
			ci.NumberFormat.NumberDecimalSeparator = ",";
			var columnCollection = row.Table.Columns;

			// T must be creatable by Activator.CreateInstance, which means it needs a public
			// parameterless constructor.
			T entity = Activator.CreateInstance<T>();
			// Defaults are applied first, so any row column with the same name overwrites them
			// later. A default that names a property T lacks throws outside the per-column try, so
			// the exception reaches the caller.
			if (propertyDefault != null)
			{
				foreach (var item in propertyDefault.Get())
				{
					var info = entity.GetType().GetProperty(item.Key);
					if (info == null)
					{
						throw new Exception(string.Format("Object [{0}] that not be emit from object [{1}].", item.Key, entity.GetType().FullName));
					}
					info.SetValue(entity, item.Value, null);
				}
			}

			// Only writable properties are kept for the name match below.
			var propertySet = entity.GetType().GetProperties().Where(c => c.CanWrite).ToList();

			foreach (DataColumn column in columnCollection)
			{
				// Each column has its own try block, so a failure on one column is logged and the
				// remaining columns are still mapped.
				try
				{
					if (columnSkip != null && columnSkip.Contains(column.ColumnName))
					{
						continue;
					}

					// Columns without a writable property of the same name are skipped.
					if (propertySet != null && propertySet.Any() && propertySet.All(c => c.Name != column.ColumnName))
					{
						continue;
					}

					var info = entity.GetType().GetProperty(column.ColumnName);
					if (info == null)
					{
						throw new Exception(string.Format("Object [{0}] that not be emit from object [{1}].", column.ColumnName, entity.GetType().FullName));
					}

					var columnObject = row[column.ColumnName];
					// SetValueToString picks the conversion from the cell's runtime type and the
					// property's declared type.
					SetValueToString<T>(entity, info, columnObject, column, ci);
				}
				catch (Exception ex)
				{
					LogFile.LogExceptionToFile(ex);
				}
			}
			return entity;
		}

		/// <summary>
		/// Convert datatable To List
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="dataTable"></param>
		/// <param name="columnSkip"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<T> ConvertDatatableToListEntity<T>(this DataTable dataTable, params string[] columnSkip)
		{
			List<T> entitySet = new List<T>();

			// One PropertyDefault instance is built per call and shared by every row.
			PropertyDefault<T> defaultSet = new PropertyDefault<T>();

			foreach (DataRow row in dataTable.Rows)
			{
				T entity = row.CreateEntity<T>(defaultSet, columnSkip);
				entitySet.Add(entity);
			}
			return entitySet;
		}

		/// <summary>
		/// Ham set value, validate dữ liệu
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="entity"></param>
		/// <param name="property"></param>
		/// <param name="value"></param>
		/// <param name="dataColumn"></param>
		/// <param name="cultureInfo"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetValueToString<T>(T entity, PropertyInfo property, object value, DataColumn dataColumn, CultureInfo cultureInfo)
		{
			// typeColumn is the runtime type of the cell. It is used for the exact-type match and
			// in the error message.
			Type typeColumn = value.GetType();

			try
			{
				// This pattern matches any non-digit character. The numeric branches use it to
				// separate plain digit strings, parsed with the current culture, from text with
				// signs, separators or spaces, parsed with NumberStyles.Any and cultureInfo.
				Regex chk = new Regex(@"[^0-9]");
				//Check kiểu giá trị nếu bằng null hoặc DBNull thì
				if (value == DBNull.Value)
				{
					// DBNull sets the property to null, which reflection turns into the default
					// value when the property is a non-nullable value type.
					property.SetValue(entity, null, null);
				}
				else if (value is DateTime)
				{
					// A DateTime cell is assigned directly to a DateTime or DateTime? property,
					// and to any other property as the text from ConvertDateToStringVN. This test
					// runs before the exact-type match.
					DateTime value1 = (DateTime)value;
					if (property.PropertyType == typeof(DateTime) || property.PropertyType == typeof(DateTime?))
					{
						property.SetValue(entity, value1, null);
					}
					else
					{
						property.SetValue(entity, value1.ConvertDateToStringVN(), null);
					}
				}
				//Tránh bắt lỗi convert string to Boolean
				else if (property.PropertyType == typeColumn)
				{
					// An exact type match assigns the cell unchanged. An int cell for an int?
					// property does not match here, because typeof(int?) differs from typeof(int),
					// so it is parsed from its text further down.
					property.SetValue(entity, value, null);
				}
				else if (property.PropertyType == typeof(DateTime) && value.ToString().ConvertStringToDateVN() != null)
				{
					DateTime? time = value.ToString().ConvertStringToDateVN();
					if (time != null)
					{
						property.SetValue(entity, time.Value, null);
					}
				}
				else if (property.PropertyType == typeof(DateTime?))
				{
					//Check propertyType là kiểu DateTime? thì gán giá trị 
					if (value.ToString().ConvertStringToDateVN() != null)
					{
						DateTime? time = value.ToString().ConvertStringToDateVN();
						if (time != null)
						{
							property.SetValue(entity, time.Value, null);
						}
					}
					else
					{
						// Text that cannot be read as a date clears a DateTime? property to null.
						property.SetValue(entity, null, null);
					}
				}
				else if (property.PropertyType == typeof(byte) || property.PropertyType == typeof(byte?))
				{
					byte value1;
					//Check giá trị là số
					if (chk.Match(value.ToString()).Length == 0)
					{
						//Check data type nếu là byte thì gán giá trị cho kiểu property
						if (property.PropertyType == typeof(byte) && byte.TryParse(value.ToString(), out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(byte?))
						{
							//Nếu không gán value.ToString thành công 
							if (byte.TryParse(value.ToString(), out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
					else
					{
						// Text with other characters, such as " 12 ", is parsed with
						// NumberStyles.Any and the comma-decimal culture, so " 12 " gives 12. The
						// same keep-or-null rule applies when parsing fails.
						if (property.PropertyType == typeof(byte) && byte.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(byte?))
						{
							if (byte.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
				}
				else if (property.PropertyType == typeof(int) || property.PropertyType == typeof(int?))
				{
					// The int branch follows the same two-path scheme. "42" parses directly,
					// "1.234" contains a non-digit and goes to the culture path where the dot is a
					// group separator, giving 1234, and "-5" also takes that path and gives -5.
					int value1;
					if (chk.Match(value.ToString()).Length == 0)
					{
						if (property.PropertyType == typeof(int) && int.TryParse(value.ToString(), out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(int?))
						{
							if (int.TryParse(value.ToString(), out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								// A failed parse clears only an int? property. A plain int keeps
								// its previous value, so "99999999999", which overflows int,
								// changes nothing.
								property.SetValue(entity, null, null);
							}
						}
					}
					else
					{
						if (property.PropertyType == typeof(int) && int.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(int?))
						{
							if (int.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
				}
				else if (property.PropertyType == typeof(ulong) || property.PropertyType == typeof(ulong?))
				{
					// The same scheme applies to ulong. "-1" takes the culture path and fails,
					// because ulong has no negative values.
					ulong value1;
					if (chk.Match(value.ToString()).Length == 0)
					{
						if (property.PropertyType == typeof(ulong) && ulong.TryParse(value.ToString(), out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(ulong?))
						{
							if (ulong.TryParse(value.ToString(), out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
					else
					{
						if (property.PropertyType == typeof(ulong) && ulong.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(ulong?))
						{
							if (ulong.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
				}
				else if (property.PropertyType == typeof(long) || property.PropertyType == typeof(long?))
				{
					// The same scheme applies to long: "-9.000" takes the culture path and gives
					// -9000.
					long value1;
					if (chk.Match(value.ToString()).Length == 0)
					{
						if (property.PropertyType == typeof(long) && long.TryParse(value.ToString(), out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(long?))
						{
							if (long.TryParse(value.ToString(), out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
					else
					{
						if (property.PropertyType == typeof(long) && long.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(long?))
						{
							if (long.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
				}
				else if (property.PropertyType == typeof(double) || property.PropertyType == typeof(double?))
				{
					// On the digits-only path a double is parsed with the current thread culture.
					// "3,5" contains a comma, so it takes the culture path and gives 3.5, and
					// "1.234,5" gives 1234.5.
					double value1;
					if (chk.Match(value.ToString()).Length == 0)
					{
						if (property.PropertyType == typeof(double) && double.TryParse(value.ToString(), out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(double?))
						{
							if (double.TryParse(value.ToString(), out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
					else
					{
						if (property.PropertyType == typeof(double) && double.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(double?))
						{
							if (double.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
				}
				else if (property.PropertyType == typeof(float) || property.PropertyType == typeof(float?))
				{
					// float uses the same two-path scheme as double.
					float value1;
					if (chk.Match(value.ToString()).Length == 0)
					{
						if (property.PropertyType == typeof(float) && float.TryParse(value.ToString(), out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(float?))
						{
							if (float.TryParse(value.ToString(), out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
					else
					{
						if (property.PropertyType == typeof(float) && float.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
						{
							property.SetValue(entity, value1, null);
						}
						else if (property.PropertyType == typeof(float?))
						{
							if (float.TryParse(value.ToString(), NumberStyles.Any, cultureInfo, out value1))
							{
								property.SetValue(entity, value1, null);
							}
							else
							{
								property.SetValue(entity, null, null);
							}
						}
					}
				}
				else if (property.PropertyType == typeof(bool) || property.PropertyType == typeof(bool?))
				{

					//Kiểm tra value nếu bằng một trong các giá trị khẳng định thì gán giá trị bool = true
					if (value.ToString().Trim().ToUpper().Equals("YES"))
					{
						// Trimmed, upper-cased text equal to "YES" gives true, so " yes " counts.
						property.SetValue(entity, true, null);
					}
					else if (value.ToString().Trim().ToUpper().Equals("Lakenheath"))
					{
						property.SetValue(entity, true, null);
					}
					else if (value.ToString().Trim().ToUpper().Equals("Mildenhall"))
					{
						property.SetValue(entity, true, null);
					}
					else
					{
						// Text that meets none of the preceding tests, such as "NO" or "1", gives
						// false.
						property.SetValue(entity, false, null);
					}

				}
				else if (property.PropertyType == typeof(string))
				{
					// Any other cell type is stored as its ToString text in a string property: an
					// int 7 gives "7".
					property.SetValue(entity, value.ToString(), null);
				}
				else
				{
					// Unsupported property types throw into the catch below, so they are logged
					// instead of being reported to the caller.
					throw new Exception("Kiểu dữ liệu " + property.PropertyType.Name + " không hỗ trợ xử lý");
				}
			}
			catch (Exception ex)
			{
				// The log message names the column, the cell type, T and the property, so each
				// entry can be traced back to its data.
				string message = "Error in D-Table" + Environment.NewLine +
								 "Column Name: " + dataColumn.ColumnName + " - Type:" + typeColumn.Name + Environment.NewLine +
								 "Entity Name:" + typeof(T).Name + " - Property Name:" + property.Name + " - Type:" + property.GetType() + Environment.NewLine;
				LogFile.LogExceptionAddMessage(ex, message, "");
			}
		}

		/// <summary>
		/// Convert List of specific type to System.Data.DataTable
		/// </summary>
		/// <param name="items">List to convert</param>
		/// <returns>DataTable with one column per public property of T.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataTable ToDataTable<T>(List<T> items)
		{
			// The table is named after T.
			var tb = new DataTable(typeof(T).Name);

			PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

			foreach (var prop in props)
			{
				// Columns are added without a type, which gives them the string type. Unlike
				// Convert_FromList_ToDataTable there is no duplicate-name check, so a repeated
				// name makes Add throw.
				tb.Columns.Add(prop.Name);
			}

			foreach (var item in items)
			{
				// Values are placed by position, so values[i] must line up with props[i] and the
				// column added for it.
				var values = new object[props.Length];

				for (var i = 0; i < props.Length; i++)
				{
					values[i] = props[i].GetValue(item, null);
				}

				tb.Rows.Add(values);
			}

			return tb;
		}

		/// <summary>
		/// Reads the property list of T once and reuses it for every row. When a callback is given,
		/// it runs on each item right after the item is added to the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IList<T> ToList<T>(this DataTable table, ConvertCallback<T> convertCallback = null)
			where T : new()
		{
			IList<PropertyInfo> properties = typeof(T).GetProperties().ToList();
			IList<T> result = new List<T>();

			foreach (var row in table.Rows)
			{
				var item = CreateItemFromRow<T>((DataRow)row, properties);
				result.Add(item);
				if (convertCallback != null)
				{
					convertCallback(item);
				}
			}

			return result;
		}

		/// <summary>
		/// Maps each row through mappings, whose keys are property names and whose values are
		/// column names. No callback is run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IList<T> ToList<T>(this DataTable table, Dictionary<string, string> mappings)
			where T : new()
		{
			IList<PropertyInfo> properties = typeof(T).GetProperties().ToList();
			IList<T> result = new List<T>();

			foreach (var row in table.Rows)
			{
				var item = CreateItemFromRow<T>((DataRow)row, properties, mappings);
				result.Add(item);
			}

			return result;
		}

		/// <summary>
		/// Combines the mapped conversion with a per-item callback, which runs after each item is
		/// added to the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IList<T> ToList<T>(this DataTable table, Dictionary<string, string> mappings, ConvertCallback<T> convertCallback)
			where T : new()
		{
			IList<PropertyInfo> properties = typeof(T).GetProperties().ToList();
			IList<T> result = new List<T>();

			foreach (var row in table.Rows)
			{
				var item = CreateItemFromRow<T>((DataRow)row, properties, mappings);
				result.Add(item);

				if (convertCallback != null)
				{
					convertCallback(item);
				}
			}

			return result;
		}

		/// <summary>
		/// Copies each cell whose column matches a property name with no conversion, turning DBNull
		/// into null. A cell whose type differs from the property type makes SetValue throw, and
		/// nothing here catches it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T CreateItemFromRow<T>(this DataRow row, ConvertCallback<T> convertCallback = null)
			where T : new()
		{
			IList<PropertyInfo> properties = typeof(T).GetProperties().ToList();
			T item = new T();

			foreach (var property in properties)
			{
				// The column indexer returns null for an unknown name, so properties without a
				// matching column keep their defaults.
				if (row.Table.Columns[property.Name] != null)
				{
					property.SetValue(item, row[property.Name] == DBNull.Value ? null : row[property.Name], null);
				}
			}

			if (convertCallback != null)
			{
				convertCallback(item);
			}

			return item;
		}

		/// <summary>
		/// Mapping keys are property names and values are column names. Each mapped cell becomes
		/// text, with null and DBNull becoming an empty string, and is then converted with
		/// Convert.ChangeType in the current thread culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T CreateItemFromRow<T>(this DataRow row, Dictionary<string, string> mappings, ConvertCallback<T> convertCallback = null)
			where T : new()
		{
			IList<PropertyInfo> properties = typeof(T).GetProperties().ToList();
			T item = new T();

			foreach (var property in properties)
			{
				try
				{
					// Properties with no mapping, or whose mapped column is absent from the table,
					// are skipped.
					if (mappings.ContainsKey(property.Name) && row.Table.Columns.Contains(mappings[property.Name]))
					{
						string rowValue = row[mappings[property.Name]] != null && row[mappings[property.Name]] != DBNull.Value ? row[mappings[property.Name]].ToString() : "";
						object value = rowValue;
						if (property.PropertyType != typeof(String) && property.PropertyType != typeof(string))
						{
							try
							{
								// A Nullable<T> property is converted to its underlying type, so
								// "42" becomes an int for an int? property.
								Type _targetPropertyType = Nullable.GetUnderlyingType(property.PropertyType);
								if (_targetPropertyType != null)
								{
									value = Convert.ChangeType(rowValue, _targetPropertyType, Thread.CurrentThread.CurrentCulture);
								}
								else
								{
									value = Convert.ChangeType(rowValue, property.PropertyType, Thread.CurrentThread.CurrentCulture);
								}
							}
							catch (Exception)
							{
								// A conversion failure, such as "" or "abc" for an int, skips the
								// property and keeps its default. For an int? property that
								// default is null.
								continue;
							}
						}
						property.SetValue(item, value, null);
					}
				}
				catch (Exception ex)
				{
					// Other failures, such as SetValue rejecting the value, are rethrown with the
					// property name and the original exception as the inner exception.
					throw new Exception("Exception at Property `" + property.Name, ex);
				}
			}

			if (convertCallback != null)
			{
				convertCallback(item);
			}

			return item;
		}


		/// <summary>
		///Lưu ý : Key của mappings là tên Column, value là tên Property , khác với việc tạo Entity dùng CreateEntity
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="row"></param>
		/// <param name="mappings"></param>
		/// <param name="convertCallback"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T CreateItemFromRow_ColumnToPropertyInfo<T>(this DataRow row, Dictionary<string, string> mappings, ConvertCallback<T> convertCallback = null)
			where T : new()
		{
			T item = new T();
			foreach (var pair in mappings)
			{
				// Each mapping has its own try block, so a failed entry is logged and the
				// remaining entries are still applied.
				try
				{
					string propertyName = pair.Value;
					var property = item.GetType().GetProperty(propertyName);
					// Mappings whose property does not exist on T, or whose column is absent, are
					// skipped without logging.
					if (property != null && row.Table.Columns.Contains(pair.Key))
					{
						string value = row[pair.Key] != null && row[pair.Key] != DBNull.Value ? row[pair.Key].ToString() : "";
						object rowValue = value;
						if (property.PropertyType != typeof(String) && property.PropertyType != typeof(string))
						{
							// An empty cell, including DBNull, leaves a non-string property at its
							// default instead of failing conversion.
							if (string.IsNullOrEmpty(value))
							{
								continue;
							}
							// ValueConversion rethrows conversion errors, which reach the catch
							// below and are logged with the column and property names.
							rowValue = ValueConversion<T>(value, property, pair.Key);
						}
						property.SetValue(item, rowValue, null);
					}
				}
				catch (Exception ex)
				{
					string logMessage = "Exception: " + Environment.NewLine +
													  "Column Name: " + pair.Key + ";" + Environment.NewLine +
													  "Entity Name:" + typeof(T).Name + " - Property Name:" + pair.Value + ";" + Environment.NewLine;
					LogFile.LogExceptionAddMessage(ex, logMessage, "");
				}
			}
			if (convertCallback != null)
			{
				convertCallback(item);
			}
			return item;
		}

		/// <summary>
		/// Converts the text to the property type, or to the underlying type for Nullable&lt;T&gt;,
		/// using the current thread culture. The item argument must be a PropertyInfo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ValueConversion<T>(object value, object item, object propertyName)
		{
			object rowValue = null;
			try
			{
				rowValue = value;
				Type _targetPropertyType = Nullable.GetUnderlyingType(((PropertyInfo)item).PropertyType);
				if (_targetPropertyType != null)
				{
					rowValue = Convert.ChangeType(value, _targetPropertyType, Thread.CurrentThread.CurrentCulture);
				}
				else
				{
					rowValue = Convert.ChangeType(value, ((PropertyInfo)item).PropertyType, Thread.CurrentThread.CurrentCulture);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return rowValue;
		}

		/// <summary>
		/// ToList calls this with the property list read once per table. It uses the same
		/// text-and-ChangeType conversion as the public mapped overload but matches columns by
		/// property name, and a failed conversion leaves the property at its default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static T CreateItemFromRow<T>(DataRow row, IList<PropertyInfo> properties)
			where T : new()
		{
			T item = new T();

			foreach (var property in properties)
			{
				if (row.Table.Columns[property.Name] != null)
				{
					string value = row[property.Name] != null && row[property.Name] != DBNull.Value ? row[property.Name].ToString() : "";
					object rowValue = value;
					if (property.PropertyType != typeof(String) && property.PropertyType != typeof(string))
					{
						try
						{
							Type _targetPropertyType = Nullable.GetUnderlyingType(property.PropertyType);
							if (_targetPropertyType != null)
							{
								rowValue = Convert.ChangeType(value, _targetPropertyType, Thread.CurrentThread.CurrentCulture);
							}
							else
							{
								rowValue = Convert.ChangeType(value, property.PropertyType, Thread.CurrentThread.CurrentCulture);
							}
						}
						catch (Exception)
						{
							continue;
						}
					}
					property.SetValue(item, rowValue, null);
				}
			}

			return item;
		}

		/// <summary>
		/// Mapping keys are property names and values are column names. The mapped column must
		/// exist, because the row indexer throws for an unknown name and nothing here catches it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static T CreateItemFromRow<T>(DataRow row, IList<PropertyInfo> properties, Dictionary<string, string> mappings)
			where T : new()
		{
			T item = new T();

			foreach (var property in properties)
			{
				if (mappings.ContainsKey(property.Name))
				{
					string value = row[mappings[property.Name]] != null && row[mappings[property.Name]] != DBNull.Value ? row[mappings[property.Name]].ToString() : "";
					object rowValue = value;
					if (property.PropertyType != typeof(String) && property.PropertyType != typeof(string))
					{
						try
						{
							Type _targetPropertyType = Nullable.GetUnderlyingType(property.PropertyType);
							if (_targetPropertyType != null)
							{
								rowValue = Convert.ChangeType(value, _targetPropertyType, Thread.CurrentThread.CurrentCulture);
							}
							else
							{
								rowValue = Convert.ChangeType(value, property.PropertyType, Thread.CurrentThread.CurrentCulture);
							}
						}
						catch (Exception)
						{
							continue;
						}
					}
					property.SetValue(item, rowValue, null);
				}
			}

			return item;
		}

		/// <summary>
		/// Here mappings are looked up by property name and their values name columns, as in the
		/// overload above. This is the reverse of the public method with the same name, which maps
		/// columns to properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static T CreateItemFromRow_ColumnToPropertyInfo<T>(DataRow row, IList<PropertyInfo> properties, Dictionary<string, string> mappings)
			where T : new()
		{
			T item = new T();

			foreach (var property in properties)
			{
				if (mappings.ContainsKey(property.Name))
				{
					string value = row[mappings[property.Name]] != null && row[mappings[property.Name]] != DBNull.Value ? row[mappings[property.Name]].ToString() : "";
					object rowValue = value;
					if (property.PropertyType != typeof(String) && property.PropertyType != typeof(string))
					{
						try
						{
							Type _targetPropertyType = Nullable.GetUnderlyingType(property.PropertyType);
							if (_targetPropertyType != null)
							{
								rowValue = Convert.ChangeType(value, _targetPropertyType, Thread.CurrentThread.CurrentCulture);
							}
							else
							{
								rowValue = Convert.ChangeType(value, property.PropertyType, Thread.CurrentThread.CurrentCulture);
							}
						}
						catch (Exception)
						{
							continue;
						}
					}
					property.SetValue(item, rowValue, null);
				}
			}

			return item;
		}
		/// <summary>
		/// Sets a property by name after Convert.ChangeType to its type, or to the underlying type
		/// for Nullable&lt;T&gt;. Without a culture, the conversion uses the current culture. For
		/// example, "1,5" with a culture whose decimal separator is a comma gives 1.5 for a double?
		/// property.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetValue(Object inputObject, string propertyName, Object propertyVal, CultureInfo culture = null)
		{
			//find out the type
			PropertyInfo propertyInfo = inputObject.GetType().GetProperty(propertyName);
			Type type = propertyInfo.PropertyType;

			//check for nullable attribute in case of a numeric field
			if (IsNullableType(propertyInfo.PropertyType))
			{
				type = Nullable.GetUnderlyingType(propertyInfo.PropertyType);
			}

			//if a Culture converter was found....
			if (culture != null)
			{
				//convert the value 
				propertyVal = Convert.ChangeType(propertyVal, type, culture);
			}
			else
			{
				//Use a default
				propertyVal = Convert.ChangeType(propertyVal, type);
			}

			//assign the value 
			propertyInfo.SetValue(inputObject, propertyVal, null);
			return;
		}


		/// <summary>
		/// Validates if the property is nullable
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsNullableType(Type type)
		{
			// Returns true only for closed Nullable<T> types such as int?, and false for types
			// such as string or int.
			return type.IsGenericType && type.GetGenericTypeDefinition().Equals(typeof(Nullable<>));
		}

		/// <summary>
		/// A generic callback delegate that intervene during object generation.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="item"></param>
		public delegate void ConvertCallback<T>(T item);
	}
}
