/*
 * Runs on every grid row as it is initialized: value lists are loaded into the row, and the bound
 * object's STT is set to the row index before the form's own InitializeRow hook runs.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using UltilsLog;

namespace JALRERO.Frm
{
	public partial class UcBase595 : UserControl
	{
		private void grdData_IndexRowCombo_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			try
			{
				if (e.Row != null)
				{
					LoadValueListToRow(e.Row, null);

					object listObject = e.Row.ListObject;
					// STT is set by reflection to the zero-based index, so the third row gets 2;
					// objects without an STT property are left alone. The separate try below lets
					// the hook run even when this step fails.
					PropertyInfo sttProperty = listObject.GetType().GetProperty(_mapName.NameProperty(_ => _.STT));
					if (sttProperty != null)
						sttProperty.SetValue(listObject, e.Row.Index, null);
				}
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex);
			}

			try
			{
				InitializeRow(sender, e);
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex);
			}
		}
	}
}
