<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" Inherits="Web.user.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <asp:Panel ID="Panel1" runat="server" GroupingText="發布中的任務">
    <asp:GridView ID="GridView1" runat="server" DataSourceID="LinqDataSource1" AutoGenerateColumns="false">
      <Columns>
        <asp:BoundField DataField="發布時間" HeaderText="發布時間" />
        <asp:BoundField DataField="發布截止時間" HeaderText="截止" />
        <asp:BoundField DataField="發布數量" HeaderText="數量" />
      </Columns>
    </asp:GridView>
    <asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="NorsaVex.myLinqDataContext" TableName="發布任務" />
  </asp:Panel>
</asp:Content>
