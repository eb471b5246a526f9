/*
 * Provides static helpers for carte records: one saves an account's JPEG image into a local
 * folder, and three overloads look up a FriedCarte in the shared AppStaticData.CurrentCarteList,
 * whose entries pair a key with a possibly null collection of cartes. Every method swallows
 * exceptions, so failures show only as a missing file or a null result.
 */
using System;
using System.Net;
using System.Linq;
using Solredex.CC.MainModel;
using Solredex.CC.AppStaticHelper;

namespace Solredex.CC.CarteHelper
{
    public static class CarteOperatingHelper
    {
        public static void DownloadCarteImage(string path, string account)
        {
            try
            {
                // The folder is created first so DownloadFile can write into a directory that did
                // not exist yet.
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                string url = string.Format("http://203.0.113.10:82/{0}.jpg", account);
                // The file name is the text after the last slash, so account "1001" is saved under
                // path as "1001.jpg".
                string name = url.Substring(url.LastIndexOf("/") + 1);
                WebClient web = new WebClient
                {
                    Credentials = CredentialCache.DefaultCredentials
                };
                web.DownloadFile(new Uri(url), System.IO.Path.Combine(path, name)); 
            }
            catch (Exception)
            {

            }
        }


        public static FriedCarte SearchCarte(int AccountID)
        {
            FriedCarte carte = null;
            try
            {
                // Groups are scanned in enumeration order and the first match ends the loop; null
                // groups are skipped by the null-conditional call.
                foreach (var c in AppStaticData.CurrentCarteList)
                {
                    var cs = c.Value;
                    carte = cs?.FirstOrDefault(t => t.AccountID == AccountID);
                    if (carte != null)
                        break;
                }
            }
            catch (Exception)
            {
            }

            return carte;
        }


        public static FriedCarte SearchCarte(string UserAccount)
        {
            FriedCarte carte = null;
            try
            {
                foreach (var c in AppStaticData.CurrentCarteList)
                {
                    var cs = c.Value;
                    carte = cs?.FirstOrDefault(t => t.UserAccount == UserAccount);
                    if (carte != null)
                        break;
                }
            }
            catch (Exception)
            {
            }

            return carte;
        }



        public static FriedCarte SearchCarte(int? GroupID, string UserAccount)
        {
            FriedCarte carte = null;
            try
            {
                // First throws when no key equals GroupID, and the catch turns that into a null
                // result.
                var groupCarte = AppStaticData.CurrentCarteList.First(t => t.Key == GroupID);
                if (groupCarte.Value != null)
                {
                    carte = groupCarte.Value.FirstOrDefault(t => t.UserAccount == UserAccount);
                }
            }
            catch (Exception)
            {
            }

            return carte;
        }
    }
}
