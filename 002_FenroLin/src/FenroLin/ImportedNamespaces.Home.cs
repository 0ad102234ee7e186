// Namespaces the home screen's files import (NewsEventsListViewController, SettingsView, ProfileViewController,
// NewsEventsLatestAdapter) whose types the repo does not hold; the files use nothing from them.
namespace FenroLin.Screens { }
namespace FenroLin.Models.Polls { }
namespace FenroLin.Models.Ratings { }
namespace FenroLin.UI { }
namespace FenroLin.Interfaces { }
namespace FenroLin.Utils.Helpers { }
namespace MimeRo.Droid.Utilities { }
namespace MimeRo.Tasks.NewsEvents { }
namespace MimeRo.Droid.Activities.NewsEvents { }
namespace MimeRo.UserControls { }
