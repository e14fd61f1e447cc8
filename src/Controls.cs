/*
 * Declares two empty subclasses, of Button and of UserControl, adding no members.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FTWebControl
{
    public class FTWebButton : Button
    {
    }
}

public class UserControls_PopupHeader : UserControl
{
}
