/*
 * Lists the logged-in user's templates in a grid and lets the user delete one or open one for
 * editing. On first load the grid is bound from the session user's template table, and a loadMkt
 * query value of "1" also reloads the market watch in another frame. While rows bind, each row's
 * template name is copied onto its edit and delete links, so a row command can tell which template
 * was clicked. Delete removes the template, rebinds the grid and reloads the market watch, while
 * edit and add both transfer to the details page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using FT;
using FT.GenericBL;
using FT.TradingBL;

public class TemplateList : FT.BasePage, System.Web.SessionState.IRequiresSessionState
{
    protected UserControls_PopupHeader PopupHeader1;
    protected GridView gvTemplateList;
    protected FTWebControl.FTWebButton btnAddNewTemplate;
    protected HtmlForm frmTemplateList;

    /// <summary>
    /// Read once when the class is first used and shared by all requests, then passed to each
    /// ErrorLog.WriteLog call here as its stack-trace flag.
    /// </summary>
    private static bool bIncludeStackTrace = FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS;
    /// <summary>
    /// Holds the last data row's name during binding, or the clicked link's name during a row
    /// command, and TemplateName returns it.
    /// </summary>
    private string strTemplateName = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!Page.IsPostBack)
            {
                // The null check keeps Trim from running on a missing key.
                if ((Request.QueryString.Count > 0) && (Request.QueryString["loadMkt"] != null))
                {
                    if (Request.QueryString["loadMkt"].Trim() == "1")
                    {
                        ReloadMarketWatch();
                    }
                }

                BindTemplateDatagrid(SessionManager.GetLoggedinUser);
            }
        }

        catch (Exception ex)
        {
            ErrorLog.WriteLog("TemplateList.aspx", "Page_Load", bIncludeStackTrace, ex);
        }
    }

    private void BindTemplateDatagrid(FT.TradingBL.User objUser)
    {
        try
        {
            // A null table leaves the grid unbound, so it shows whatever it held before.
            DataTable dt = objUser.GetUserTemplateList();

            if (dt != null)
            {
                gvTemplateList.DataSource = dt;
                gvTemplateList.DataBind();
            }
        }

        catch (Exception ex)
        {
            ErrorLog.WriteLog("TemplateList.aspx", "BindTemplateDatagrid", bIncludeStackTrace, ex);
        }
    }

    protected void gvTemplateList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblTemplate = (Label)e.Row.FindControl("lblTemplate");
                strTemplateName = lblTemplate.Text.Trim();

                TextBox txtDefault = (TextBox)e.Row.FindControl("txtDefault");

                // A row whose default field is "1" gets the highlight class.
                if (txtDefault.Text.Trim().Equals("1"))
                {
                    e.Row.CssClass = "defProfileSel";
                }

                LinkButton lnkEdit = (LinkButton)e.Row.FindControl("lnkEdit");
                // CommandName carries the template name rather than a command verb, and RowCommand
                // reads it back from here.
                lnkEdit.CommandName = strTemplateName;

                LinkButton lnkDelete = (LinkButton)e.Row.FindControl("lnkDelete");
                lnkDelete.CommandName = strTemplateName;

                // Both values are JavaScript-encoded so quotes in a name cannot break the script
                // string, and a false return from the confirm function cancels the delete
                // postback.
                lnkDelete.Attributes.Add("onClick", "JavaScript:return ConfirmTemplateDeletion('" + HttpUtility.JavaScriptStringEncode(txtDefault.Text.Trim()) + "', '" + HttpUtility.JavaScriptStringEncode(strTemplateName) + "');");
            }

            //Changing the header texts to language specific.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // Each header cell's bound text is used as the key for its translated text.
                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    e.Row.Cells[i].Text = ResourceManager.GetCultureSpecificNames(e.Row.Cells[i].Text);
                }
            }
        }

        catch (Exception ex)
        {
            ErrorLog.WriteLog("TemplateList.aspx", "gvTemplateList_RowDataBound", bIncludeStackTrace, ex);
        }
    }

    protected void gvTemplateList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Read before the try block so the edit branch in finally has the name even if the delete
        // branch throws.
        strTemplateName = ((LinkButton)e.CommandSource).CommandName;

        try
        {
            if (((LinkButton)e.CommandSource).ID == "lnkDelete")
            {
                User objUser = SessionManager.GetLoggedinUser;
                Template.DeleteUserTemplate(objUser.UserInfo.OCProfileDBConString, objUser.UserCode.Trim(), strTemplateName);
                BindTemplateDatagrid(objUser);
                ReloadMarketWatch();
            }
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("TemplateList.aspx", "gvTemplateList_RowCommand", bIncludeStackTrace, ex);
        }
        finally
        {
            if (((LinkButton)e.CommandSource).ID == "lnkEdit")
            {
                // Passing false discards this request's form and query values.
                this.Server.Transfer("~/Trading/TemplateDetails.aspx", false);
            }
        }

    }

    protected void btnAddNewTemplate_Click(object sender, EventArgs e)
    {
        // Passing true keeps this request's form and query values for the details page.
        this.Server.Transfer("~/Trading/TemplateDetails.aspx", true);
    }

    public string TemplateName
    {
        get { return strTemplateName; }
    }

    public void ReloadMarketWatch()
    {
        // If this page runs in a popup, it calls the opener's fraNetNet frame. Otherwise it calls
        // its own parent's fraNetNet frame.
        Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "", "<script>if(window.opener){window.opener.parent.frames.fraNetNet.ReloadMarketWatch();}else{window.parent.frames.fraNetNet.ReloadMarketWatch();}</script>");
    }
}
