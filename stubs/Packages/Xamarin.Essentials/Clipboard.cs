// Stand-in for Xamarin.Essentials Clipboard (the served 1.8.1 throws on net10.0): the device's clipboard text.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static partial class Clipboard
    {
        static string text;
        public static Task SetTextAsync(string value) { text = value; return Task.CompletedTask; }
        public static Task<string> GetTextAsync() => Task.FromResult(text);
    }
}
