<%@ Page Language="C#" Inherits="NorsaVex.admin.imagelist" %>
<html>
<head runat="server"><title>圖片清單</title></head>
<body>
<form runat="server">
  <asp:LinkButton ID="LinkButton2" runat="server" Text="全部" OnClick="LinkButton2_Click" />
  <asp:LinkButton ID="LinkButton3" runat="server" Text="未分類" OnClick="LinkButton3_Click" />
  <asp:DataList ID="DataList1" runat="server" DataSourceID="LinqDataSource2" RepeatDirection="Horizontal" OnItemCommand="DataList1_ItemCommand">
    <ItemTemplate>
      <asp:LinkButton runat="server" CommandName="tag" CommandArgument='<%# Eval("標籤名稱") %>' Text='<%# Eval("標籤名稱") %>' />
    </ItemTemplate>
  </asp:DataList>
  <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnDataBinding="GridView1_DataBinding"
      OnRowCommand="GridView1_RowCommand" OnRowDeleting="GridView1_RowDeleting" OnRowCreated="GridView1_RowCreated" OnRowDeleted="GridView1_RowDeleted">
    <Columns>
      <asp:TemplateField HeaderText="圖片">
        <ItemTemplate><img src='<%# ResolveUrl("~/image.aspx?id=" + Eval("圖片id")) %>' alt='<%# Eval("名稱") %>' /></ItemTemplate>
      </asp:TemplateField>
      <asp:BoundField DataField="圖片id" HeaderText="圖片id" />
      <asp:BoundField DataField="名稱" HeaderText="名稱" />
      <asp:BoundField DataField="上傳時間" HeaderText="上傳時間" />
      <asp:TemplateField>
        <ItemTemplate><asp:LinkButton runat="server" CommandName="DeleteImage" CommandArgument='<%# Eval("圖片id") %>' Text="刪除" /></ItemTemplate>
      </asp:TemplateField>
    </Columns>
  </asp:GridView>
  <asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="NorsaVex.myLinqDataContext" TableName="圖片清單" />
  <asp:LinqDataSource ID="LinqDataSource2" runat="server" ContextTypeName="NorsaVex.myLinqDataContext" TableName="圖片標籤清單" />
</form>
</body>
</html>
