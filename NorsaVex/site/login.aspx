<%@ Page Language="C#" %>
<html>
<head runat="server"><title>登入</title></head>
<body>
<form runat="server">
  <asp:Login ID="Login1" runat="server" />
</form>
</body>
</html>
