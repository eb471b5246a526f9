/*
 * Runs a command-line demo that serves images from the args[0] folder on port 8082, puts two cards
 * in group 1 and saves images into the args[1] folder.
 */
#:project ../src/Solredex.CC.csproj
#:project ../stubs/Stubs.csproj
// Looks up each user account and downloads its card's image from the stand-in server.
using System;
using System.Collections.Generic;
using Solredex.CC.AppStaticHelper;
using Solredex.CC.CarteHelper;
using Solredex.CC.MainModel;
using Solredex.CC.Stubs;

CarteImageServer.Start(args[0], 8082);
AppStaticData.CurrentCarteList[1] = new List<FriedCarte>
{
    new FriedCarte { AccountID = 1001, UserAccount = "anna" },
    new FriedCarte { AccountID = 1002, UserAccount = "ben" }
};
// Starts at 2 because the first two arguments are folders, not accounts.
for (int i = 2; i < args.Length; i++)
{
    FriedCarte carte = CarteOperatingHelper.SearchCarte(args[i]);
    if (carte == null)
    {
        Console.WriteLine("{0}: no card", args[i]);
    }
    else
    {
        CarteOperatingHelper.DownloadCarteImage(args[1], carte.AccountID.ToString());
        Console.WriteLine("{0}: card {1}", args[i], carte.AccountID);
    }
}
