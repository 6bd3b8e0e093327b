<%@ Page Language="C#" Inherits="NorsaVex.TEST" %>
<html>
<head runat="server"><title>TEST</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
</form>
</body>
</html>
