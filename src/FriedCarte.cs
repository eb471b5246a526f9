/*
 * Pairs a card's numeric account ID with its user account name.
 */
namespace Solredex.CC.MainModel
{
    public class FriedCarte
    {
        public int AccountID { get; set; }

        public string UserAccount { get; set; }
    }
}
