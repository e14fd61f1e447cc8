<%@ Page Language="C#" %>
<%-- Stand-in for the terminal's sign-in: signs in the user code ?user= and shows the Templates page. --%>
<% Session["LoggedinUser"] = new FT.TradingBL.User { UserCode = Request.QueryString["user"] }; Response.Redirect("~/Trading/TemplateList.aspx"); %>
