// Replacement of the Java class com.velvolia.switchdatetime.date.widget.ListPickerYearView (a RecyclerView listing the
// years from minYear to maxYear), written from the calls binding 001 makes. Its managed peer is the binding's
// ListPickerYearView, a stand-in RecyclerView: its adapter makes one item per year; tapping one selects that year
// and tells the OnYearSelectedListener.
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Java.Interop;

namespace com.velvolia.switchdatetime.date.widget
{
	[JavaClass ("com/velvolia/switchdatetime/date/widget/ListPickerYearView")]
	public partial class ListPickerYearView : JavaObject
	{
		int minYear = 1970, maxYear = 2100, yearSelected = System.DateTime.Now.Year;
		object listener;
		YearAdapter adapter;

		RecyclerView List => PeerAs<RecyclerView> ();

		internal static ListPickerYearView Create (Context context)
		{
			var v = new ListPickerYearView ();
			v.Init (context, null, 0);
			return v;
		}

		[JavaMember ("<init>.(Landroid/content/Context;)V")]
		void Init (Context context) => Init (context, null, 0);

		[JavaMember ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
		void Init (Context context, IAttributeSet attrs) => Init (context, attrs, 0);

		[JavaMember ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;I)V")]
		void Init (Context context, IAttributeSet attrs, int defStyleAttr)
		{
			var list = List;
			list.InitFromJava (context);
			list.SetLayoutManager (new LinearLayoutManager (context));
			list.SetAdapter (adapter = new YearAdapter (this));
		}

		[JavaMember ("getMinYear.()I")] int GetMinYear () => minYear;
		[JavaMember ("getMaxYear.()I")] int GetMaxYear () => maxYear;
		[JavaMember ("getYearSelected.()I")] int GetYearSelected () => yearSelected;
		[JavaMember ("setDatePickerListener.(Lcom/velvolia/switchdatetime/date/OnYearSelectedListener;)V")] internal void SetDatePickerListener (object l) => listener = l;

		[JavaMember ("setMinYear.(I)V")]
		internal void SetMinYear (int minYear)
		{
			this.minYear = minYear;
			RefreshAndCenter ();
		}

		[JavaMember ("setMaxYear.(I)V")]
		internal void SetMaxYear (int maxYear)
		{
			this.maxYear = maxYear;
			RefreshAndCenter ();
		}

		[JavaMember ("assignCurrentYear.(I)V")]
		internal void AssignCurrentYear (int year)
		{
			yearSelected = year;
			RefreshAndCenter ();
		}

		[JavaMember ("refreshAndCenter.()V")]
		void RefreshAndCenter ()
		{
			adapter.NotifyDataSetChanged ();
			CenterListOn (yearSelected - minYear);
		}

		[JavaMember ("centerListOn.(I)V")]
		internal void CenterListOn (int position) => List.ScrollToPosition (position);

		[JavaMember ("onItemYearClick.(Landroid/view/View;Ljava/lang/Integer;I)V")]
		void OnItemYearClick (View view, Java.Lang.Integer year, int position)
		{
			yearSelected = year.IntValue ();
			RefreshAndCenter ();
			if (listener != null)
				Call (listener, "onYearSelected", "(Landroid/view/View;I)V", view, yearSelected);
		}

		sealed class YearHolder : RecyclerView.ViewHolder
		{
			public YearHolder (View itemView) : base (itemView) { }
		}

		sealed class YearAdapter : RecyclerView.Adapter
		{
			readonly ListPickerYearView owner;

			public YearAdapter (ListPickerYearView owner) { this.owner = owner; }

			public override int ItemCount => System.Math.Max (0, owner.maxYear - owner.minYear + 1);

			public override RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType)
			{
				var holder = new YearHolder (new TextView (parent.Context));
				holder.ItemView.Click += (s, e) => owner.OnItemYearClick (holder.ItemView, new Java.Lang.Integer (owner.minYear + holder.AdapterPosition), holder.AdapterPosition);
				return holder;
			}

			public override void OnBindViewHolder (RecyclerView.ViewHolder holder, int position)
			{
				((TextView) holder.ItemView).Text = (owner.minYear + position).ToString ();
				holder.ItemView.Selected = owner.minYear + position == owner.yearSelected;
			}
		}
	}
}
