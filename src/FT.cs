/*
 * Supplies the logged-in user from session state and looks up strings in the Names global
 * resources.
 */
using System.Web;
using System.Web.UI;
using FT.TradingBL;

namespace FT
{
    public class BasePage : Page
    {
    }

    public class SessionManager
    {
        public static User GetLoggedinUser
        {
            // Yields null when no user is stored or the stored object is not a User.
            get { return (HttpContext.Current.Session["LoggedinUser"] as User); }
        }
    }

    public class ResourceManager
    {
        public static string GetCultureSpecificNames(string strKey)
        {
            // Yields null when the resource is not a string.
            return (HttpContext.GetGlobalResourceObject("Names", strKey) as string);
        }
    }
}
