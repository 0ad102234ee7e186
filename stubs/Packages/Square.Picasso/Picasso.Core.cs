// Stand-in for Square.Picasso (image loading): the namespace the app's files import; members are added
// by the parts that call them.
namespace Square.Picasso
{
    public partial class Picasso
    {
    }
}
