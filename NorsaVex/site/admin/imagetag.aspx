<%@ Page Language="C#" Inherits="NorsaVex.admin.imagetag" %>
<html>
<head runat="server"><title>圖片標籤</title></head>
<body>
<form runat="server">
  <asp:Panel ID="Panel2" runat="server" GroupingText="新增標籤">
    <asp:TextBox ID="TextBox1" runat="server" />
    <asp:LinkButton ID="LinkButton1" runat="server" Text="新增" OnClick="LinkButton1_Click" />
  </asp:Panel>
  <asp:GridView ID="GridView1" runat="server" DataSourceID="LinqDataSource1" />
  <asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="NorsaVex.myLinqDataContext" TableName="圖片標籤清單" />
</form>
</body>
</html>
