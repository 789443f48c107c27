/*
 * Runs once loading finishes: it converts the current unit's staff records through
 * NsLaoDongModel_Service, passes any failure to ShowLogWinForm, and then always opens the
 * FIndexNhanKhau function and closes the splash screen.
 */
using System;
using System.Runtime.CompilerServices;
using FX.Core;
using LORSANIA.Data.WinForm;
using JALRERO.Frm.Utils;
using JALRERO.Service595.Model;
using JALRERO.Utils;

namespace JALRERO.Frm.Frm
{
    public partial class FMainNew : FormContainerBase
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fLoading_IsCompleted()
		{
		    try
		    {
		        new NsLaoDongModel_Service().ConvertNhanSu959To595(CurrentContext.ThongTinChung.MaDonVi, null, null);
		    }
		    catch (Exception ex)
		    {
		        ShowLogWinForm.ShowException_MessageBox(ex, showMessageException: false);
		    }
		    finally
		    {
		        // The UI step sits in finally so the splash screen closes even when the conversion
		        // throws, and MyInvoke runs it on the form's thread.
		        ThreadProcess.MyInvoke(this, delegate
		        {
		            ChonChucNang(JALRERO.Frm.Utils.Resource.Resource.FIndexNhanKhau, true, "");
		            flashScreen.Close();
		        });
		    }
		}
    }
}
