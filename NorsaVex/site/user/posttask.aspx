<%@ Page Language="C#" Inherits="NorsaVex.user.posttask" %>
<html>
<head runat="server"><title>發布任務</title></head>
<body>
<form runat="server">
  <asp:Panel ID="Panel1" runat="server">
    天數 <asp:DropDownList ID="DropDownList2" runat="server">
      <asp:ListItem>1</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>30</asp:ListItem>
    </asp:DropDownList>
    數量 <asp:DropDownList ID="DropDownList1" runat="server">
      <asp:ListItem>1</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>10</asp:ListItem>
    </asp:DropDownList>
    <asp:Button ID="Button1" runat="server" Text="發布" OnClick="Button1_Click" />
  </asp:Panel>
</form>
</body>
</html>
