using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FenroLin.Models;
using MimeRo.Models;

namespace MimeRo.Droid.Activities.DynamicForm
{
    /// <summary>
    /// A self-serve form: a vertical list of margin, header and control rows.
    /// </summary>
    public class DFForm : LinearLayout
    {
        public DFForm(Context ctx) : base(ctx)
        {
            Orientation = Orientation.Vertical;
        }

        public void AddMarginView()
        {
            AddView(new View(Context) { LayoutParameters = new LayoutParams(ViewGroup.LayoutParams.MatchParent, 20) });
        }

        public void AddHeaderView(string title, bool isBold)
        {
            var header = new TextView(Context) { Text = title };
            header.SetTypeface(null, isBold ? TypefaceStyle.Bold : TypefaceStyle.Normal);
            AddView(header);
        }

        public DFRowLayout GetRowLayout()
        {
            return new DFRowLayout(Context);
        }

        /// <summary>
        /// The control named so in any row, or null.
        /// </summary>
        public AbstractDFView GetAbstractViewWhereControlNameIs(string controlName)
        {
            for (int i = 0; i < ChildCount; i++)
                if (GetChildAt(i) is DFRowLayout row)
                    for (int j = 0; j < row.ChildCount; j++)
                        if (row.GetChildAt(j).Tag is AbstractDFView view && view.ControlName == controlName)
                            return view;
            return null;
        }

        /// <summary>
        /// Hides the row holding the control named so.
        /// </summary>
        public void HideViewWhereControlNameIs(string controlName)
        {
            var view = GetAbstractViewWhereControlNameIs(controlName);
            if (view?.GetControl()?.Parent is DFRowLayout row)
                row.Visibility = ViewStates.Gone;
        }
    }

    /// <summary>
    /// One row of 1-5 controls side by side, each as wide as its ColSpan.
    /// </summary>
    public class DFRowLayout : LinearLayout
    {
        public bool SeparatorVisible { get; private set; }

        public DFRowLayout(Context ctx) : base(ctx)
        {
            Orientation = Orientation.Horizontal;
        }

        public void AddDFView(IDFView view)
        {
            var control = view.GetControl();
            int.TryParse(view.ColSpan, out int span);
            control.LayoutParameters = new LayoutParams(0, ViewGroup.LayoutParams.WrapContent, span > 0 ? span : 1);
            AddView(control);
        }

        public void SetSepratorVisibility(bool visible)
        {
            SeparatorVisible = visible;
        }
    }
}
