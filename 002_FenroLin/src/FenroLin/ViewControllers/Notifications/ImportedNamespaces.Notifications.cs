// Namespaces the notification screens' files import whose types the repo does not hold; the files use nothing from them.
namespace FenroLin.SQLite { }
namespace FenroLin.ViewControllers.Helpdesk { }
namespace FenroLin.ViewControllers.Preferences { }
namespace MimeRo.Droid.HelperClasses { }
namespace MimeRo.Droid.Helpers.HomeModule { }
