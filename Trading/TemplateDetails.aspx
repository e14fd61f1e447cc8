<%@ Page Language="C#" %>
<html>
<body>
<h2>Template details</h2>
<p id="name"><%= HttpUtility.HtmlEncode(((TemplateList)Context.Handler).TemplateName) %></p>
</body>
</html>
