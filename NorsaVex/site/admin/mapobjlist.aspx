<%@ Page Language="C#" %>
<html>
<head runat="server"><title>地圖物件</title></head>
<body>
<form runat="server">
  <asp:GridView ID="GridView1" runat="server" DataSourceID="LinqDataSource1" AutoGenerateColumns="false">
    <Columns>
      <asp:BoundField DataField="名稱" HeaderText="名稱" />
      <asp:BoundField DataField="類別" HeaderText="類別" />
      <asp:BoundField DataField="緯度" HeaderText="緯度" />
      <asp:BoundField DataField="經度" HeaderText="經度" />
      <asp:BoundField DataField="X" HeaderText="X" />
      <asp:BoundField DataField="Y" HeaderText="Y" />
    </Columns>
  </asp:GridView>
  <asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="NorsaVex.myLinqDataContext" TableName="地圖物件" />
</form>
</body>
</html>
