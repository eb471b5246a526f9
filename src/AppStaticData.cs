/*
 * Keeps one global dictionary of card lists keyed by group number; a group's list may be null.
 */
using System.Collections.Generic;
using Solredex.CC.MainModel;

namespace Solredex.CC.AppStaticHelper
{
    public static class AppStaticData
    {
        public static Dictionary<int, List<FriedCarte>> CurrentCarteList = new Dictionary<int, List<FriedCarte>>();
    }
}
