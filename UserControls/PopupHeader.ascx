<%@ Control Language="C#" Inherits="UserControls_PopupHeader" %>
<h2><%= Page.Title %></h2>
