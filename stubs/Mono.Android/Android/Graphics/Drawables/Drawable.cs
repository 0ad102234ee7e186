// Stand-in for android.graphics.drawable Drawable and ColorDrawable.
namespace Android.Graphics.Drawables
{
	public partial class Drawable : Java.Lang.Object
	{
		public Color? ColorFilter { get; private set; }
		/// <summary>
		/// The mode is ignored and only the colour is recorded, unlike Android, which applies a
		/// PorterDuff filter with it.
		/// </summary>
		public void SetColorFilter (Color color, PorterDuff.Mode mode) => ColorFilter = color;
	}

	public partial class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color) { Color = color; }
		public Color Color { get; set; }
	}
}

namespace Android.Graphics.Drawables.Shapes
{
	public partial class Shape : Java.Lang.Object { }
}
