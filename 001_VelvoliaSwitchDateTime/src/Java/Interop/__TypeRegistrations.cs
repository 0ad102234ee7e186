/*
 * Registers four Java package names with Xamarin.Android's TypeManager, each paired with a
 * converter that maps a Java class name in that package to a managed Type. On its first call, each
 * converter builds its own table of "javaName:ManagedName" strings and keeps it in a static field.
 * It then hands the table to Lookup, which asks TypeManager.LookupTypeMapping for the managed name
 * and resolves it with Type.GetType. The converters are referenced only from RegisterPackages.
 */
using System;
using System.Linq;
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// Each cache stays null until the first lookup in its package. In the entries, a Java
		/// nested class written with $ corresponds to a managed nested type written with /, for
		/// example SwitchDateTimeDialogFragment$HeaderViewsPosition maps to
		/// SwitchDateTimeDialogFragment/HeaderViewsPosition.
		/// </summary>
		static string[] package_com_velvolia_switchdatetime_mappings;
		static string[] package_com_velvolia_switchdatetime_date_widget_mappings;
		static string[] package_com_velvolia_switchdatetime_time_mappings;
		static string[] package_com_velvolia_switchdatetime_time_widget_mappings;
		
		public static void RegisterPackages ()
		{
			// The package array and the converter array are matched by index, so the name at
			// position 2 is served by the converter at position 2. Reordering one array without
			// the other would search the wrong table.
			TypeManager.RegisterPackages (
					new[]{
						"com/velvolia/switchdatetime",
						"com/velvolia/switchdatetime/date/widget",
						"com/velvolia/switchdatetime/time",
						"com/velvolia/switchdatetime/time/widget"
					},
					new Converter<string, Type>[] {
						lookup_com_velvolia_switchdatetime_package,
						lookup_com_velvolia_switchdatetime_date_widget_package,
						lookup_com_velvolia_switchdatetime_time_package,
						lookup_com_velvolia_switchdatetime_time_widget_package
					});
		}
		
		/// <summary>
		/// Returns null in two cases: when the table has no entry for javaType, or when
		/// Type.GetType(string) cannot resolve the mapped name, since that overload returns null
		/// rather than throwing.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null)
				return null;
			return Type.GetType (type);
		}
		
		static Type lookup_com_velvolia_switchdatetime_package (string klass)
		{
			// The table is built only on the first call and reused on later calls.
			if (package_com_velvolia_switchdatetime_mappings == null) {
				package_com_velvolia_switchdatetime_mappings = new string[] {
					"com/velvolia/switchdatetime/SwitchDateTimeDialogFragment:Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment",
					"com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition:Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment/HeaderViewsPosition",
					"com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnClickHeaderElementListener:Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment/OnClickHeaderElementListener",
					"com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$SimpleDateMonthAndDayFormatException:Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment/SimpleDateMonthAndDayFormatException",
					"com/velvolia/switchdatetime/Utils:Velvolia.SwitchDateTime.Utils",
				};
			}
			return Lookup (package_com_velvolia_switchdatetime_mappings, klass);
		}

		static Type lookup_com_velvolia_switchdatetime_date_widget_package (string klass)
		{
			if (package_com_velvolia_switchdatetime_date_widget_mappings == null) {
				package_com_velvolia_switchdatetime_date_widget_mappings = new string[] {
					"com/velvolia/switchdatetime/date/widget/ListPickerYearView:Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView",
					"com/velvolia/switchdatetime/date/widget/TextCircularIndicatorView:Velvolia.SwitchDateTime.Dates.Widgets.TextCircularIndicatorView",
				};
			}
			return Lookup (package_com_velvolia_switchdatetime_date_widget_mappings, klass);
		}

		/// <summary>
		/// Follows the same lazy pattern as the other converters, with a separate cache, so each
		/// package's table is built only when a class from it is first looked up.
		/// </summary>
		static Type lookup_com_velvolia_switchdatetime_time_package (string klass)
		{
			if (package_com_velvolia_switchdatetime_time_mappings == null) {
				package_com_velvolia_switchdatetime_time_mappings = new string[] {
					"com/velvolia/switchdatetime/time/RadialPickerLayout:Velvolia.SwitchDateTime.Times.RadialPickerLayout",
					"com/velvolia/switchdatetime/time/SwitchTimePicker:Velvolia.SwitchDateTime.Times.SwitchTimePicker",
				};
			}
			return Lookup (package_com_velvolia_switchdatetime_time_mappings, klass);
		}

		static Type lookup_com_velvolia_switchdatetime_time_widget_package (string klass)
		{
			if (package_com_velvolia_switchdatetime_time_widget_mappings == null) {
				package_com_velvolia_switchdatetime_time_widget_mappings = new string[] {
					"com/velvolia/switchdatetime/time/widget/AccessibleTextView:Velvolia.SwitchDateTime.Times.Widgets.AccessibleTextView",
					"com/velvolia/switchdatetime/time/widget/TimeAmPmCirclesView:Velvolia.SwitchDateTime.Times.Widgets.TimeAmPmCirclesView",
					"com/velvolia/switchdatetime/time/widget/TimeCircleView:Velvolia.SwitchDateTime.Times.Widgets.TimeCircleView",
					"com/velvolia/switchdatetime/time/widget/TimeRadialNumbersView:Velvolia.SwitchDateTime.Times.Widgets.TimeRadialNumbersView",
					"com/velvolia/switchdatetime/time/widget/TimeRadialSelectorView:Velvolia.SwitchDateTime.Times.Widgets.TimeRadialSelectorView",
				};
			}
			return Lookup (package_com_velvolia_switchdatetime_time_widget_mappings, klass);
		}
	}
}
