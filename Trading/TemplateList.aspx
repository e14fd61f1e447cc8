<%@ Page Language="C#" Inherits="TemplateList" Title="Templates" %>
<%@ Register TagPrefix="uc" TagName="PopupHeader" Src="~/UserControls/PopupHeader.ascx" %>
<%@ Register TagPrefix="ft" Namespace="FTWebControl" Assembly="FT" %>
<html>
<head runat="server">
<style>.defProfileSel { background: #ffc; font-weight: bold; }</style>
<script>
function ConfirmTemplateDeletion(strDefault, strTemplateName) {
    return confirm("Delete " + (strDefault == "1" ? "the default template " : "the template ") + strTemplateName + "?");
}
</script>
</head>
<body>
<form id="frmTemplateList" runat="server">
<uc:PopupHeader ID="PopupHeader1" runat="server" />
<asp:GridView ID="gvTemplateList" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvTemplateList_RowDataBound" OnRowCommand="gvTemplateList_RowCommand">
<Columns>
<asp:TemplateField HeaderText="hdrTemplate"><ItemTemplate>
<asp:Label ID="lblTemplate" runat="server" Text='<%# Eval("TemplateName") %>' />
<asp:TextBox ID="txtDefault" runat="server" Visible="false" Text='<%# Eval("IsDefault") %>' />
</ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="hdrAction"><ItemTemplate>
<asp:LinkButton ID="lnkEdit" runat="server" Text="Edit" />
<asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" />
</ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<ft:FTWebButton ID="btnAddNewTemplate" runat="server" Text="Add" OnClick="btnAddNewTemplate_Click" />
</form>
</body>
</html>
