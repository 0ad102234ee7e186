// Binding 003 on the stand-in device: dp to px by the display density, and a bar listener held on the Java
// side reached through the binding's listener invokers.
using Android.App;
using Android.Runtime;
using Java.Interop;
using ME.Valdatec.Lib;
using ME.Valdatec.Lib.Ext;

Device.Ui (() => {
	var context = Application.Context;
	Console.WriteLine ($"density {context.Resources.DisplayMetrics.Density}");
	foreach (var dp in new [] { 1f, 16f, 64f })
		Console.WriteLine ($"{dp} dp = {ContextExtKt.D2p (context, dp)} px");

	var bar = new BarListener ();
	var onSelect = Java.Lang.Object.GetObject<IOnItemSelectedListener> (bar.Handle, JniHandleOwnership.DoNotTransfer);
	var onReselect = Java.Lang.Object.GetObject<IOnItemReselectedListener> (bar.Handle, JniHandleOwnership.DoNotTransfer);
	Console.WriteLine ($"select 2 accepted: {onSelect.OnItemSelect (2)} ({onSelect.GetType ().Name})");
	Console.WriteLine ($"select 0 accepted: {onSelect.OnItemSelect (0)}");
	onReselect.OnItemReselect (2);
});

/// <summary>A listener on the Java side: item 0 is a placeholder that can't be selected.</summary>
[JavaClass ("example/BarListener", "me/valdatec/lib/OnItemSelectedListener", "me/valdatec/lib/OnItemReselectedListener")]
class BarListener : JavaObject
{
	[JavaMember ("onItemSelect.(I)Z")]
	bool OnItemSelect (int pos) => pos != 0;

	[JavaMember ("onItemReselect.(I)V")]
	void OnItemReselect (int pos) => Console.WriteLine ($"Java side: item {pos} reselected");
}
