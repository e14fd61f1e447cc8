<%@ Page Language="C#" %>
<%-- Stand-in for the terminal's market-watch frame: shows when it was loaded, reloads on request and opens the Templates page as a popup. --%>
<html>
<head><script>function ReloadMarketWatch() { location.reload(); }</script></head>
<body>
Market watch loaded at <%= DateTime.Now.ToString("HH:mm:ss.fff") %>
<a href="#" onclick="window.open('../Trading/TemplateList.aspx', '', 'width=600,height=400')">Templates</a>
</body>
</html>
