using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FTWebControl
{
    public class FTWebButton : Button
    {
    }
}

namespace ASP
{
    public class global_asax : HttpApplication
    {
    }
}

public class UserControls_PopupHeader : UserControl
{
}
