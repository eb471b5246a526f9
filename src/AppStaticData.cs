using System.Collections.Generic;
using Solredex.CC.MainModel;

namespace Solredex.CC.AppStaticHelper
{
    public static class AppStaticData
    {
        /// <summary>
        /// The loaded cards by group ID; the library's caller fills it.
        /// </summary>
        public static Dictionary<int, List<FriedCarte>> CurrentCarteList = new Dictionary<int, List<FriedCarte>>();
    }
}
