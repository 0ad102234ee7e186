// Plays the part of the generated R class: the resources the app's code names, one nested class per kind.
namespace MimeRo.Droid
{
    public partial class Resource
    {
        public partial class Animation
        {
            public const int fadein = 0x7f010001;
            public const int fadeout = 0x7f010002;
        }

        public partial class Color
        {
            public const int redColor = 0x7f050001;
        }

        public partial class Id
        {
            public const int backArrow = 0x7f080004;
            public const int btnRegister = 0x7f080005;
            public const int domainsSpinner = 0x7f080006;
            public const int llyt_Layout = 0x7f080001;
            public const int logo = 0x7f080002;
            public const int passwordRelative = 0x7f080007;
            public const int password_image = 0x7f080008;
            public const int txtNTPassword = 0x7f080009;
            public const int txt_splashVersion = 0x7f080003;
            public const int viewLayout = 0x7f08000a;
            public const int welcomeUserName = 0x7f08000b;
            public const int welcomeUserNameTxt = 0x7f08000c;
        }

        public partial class Layout
        {
            public const int domains_spinner_item = 0x7f0b0002;
            public const int employee_sign_in = 0x7f0b0003;
            public const int layout_splash = 0x7f0b0001;
        }

        public partial class Style
        {
            public const int AppThemeFull = 0x7f0f0001;
        }
    }
}

/// <summary>
/// The same resources under the global name, which files outside MimeRo.Droid reach before
/// Android.Resource (and which `using static Resource.Drawable;` names).
/// </summary>
public class Resource : MimeRo.Droid.Resource
{
}
