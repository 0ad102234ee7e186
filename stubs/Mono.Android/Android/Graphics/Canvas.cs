// Stand-in for android.graphics.Canvas: nothing is drawn on the text screen.
namespace Android.Graphics
{
	public partial class Canvas : Java.Lang.Object { }
}
