<%@ Page Language="C#" %>
<%-- Stand-in for the terminal's main window and sign-in: signs in the user code ?user= and shows the market watch above the Templates page. --%>
<% Session["LoggedinUser"] = new FT.TradingBL.User { UserCode = Request.QueryString["user"] }; %>
<frameset rows="30%,*">
<frame name="fraNetNet" src="MarketWatch.aspx">
<frame src="../Trading/TemplateList.aspx">
</frameset>
