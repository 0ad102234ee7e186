using System;
using System.Linq;

namespace FenroLin.ViewControllers.Selfserve.AssetManagement
{
    /// <summary>
    /// Enum using to determine source of AssetActivity data: cached response or from API request
    /// </summary>
    public enum AssetsDataSource
    {
        /// <summary>
        /// InMemory is the zero value and therefore the default for an unset field.
        /// </summary>
        InMemory,
        FetchLatest,
        FetchLatestNewApi,
        Empty
    }
}
