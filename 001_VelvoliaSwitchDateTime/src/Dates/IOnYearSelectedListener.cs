using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Velvolia.SwitchDateTime.Dates {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.velvolia.switchdatetime.date']/interface[@name='OnYearSelectedListener']"
	[Register ("com/velvolia/switchdatetime/date/OnYearSelectedListener", "", "Velvolia.SwitchDateTime.Dates.IOnYearSelectedListenerInvoker")]
	public partial interface IOnYearSelectedListener : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.date']/interface[@name='OnYearSelectedListener']/method[@name='onYearSelected' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[Register ("onYearSelected", "(Landroid/view/View;I)V", "GetOnYearSelected_Landroid_view_View_IHandler:Velvolia.SwitchDateTime.Dates.IOnYearSelectedListenerInvoker, AndroidSwitchDateTimePicker")]
		void OnYearSelected (global::Android.Views.View? view, int year);
	}
}
#pragma warning restore 1591
