/*
 * Returns an empty string as the account identity on every call.
 */
using SelroVan.Themes;
using Xamarin.Essentials;

namespace SelroVan.Code.Auth
{
    public class Auth
    {
        public static string GetAccountIdentity()
        {
            return "";
        }

    }
}
