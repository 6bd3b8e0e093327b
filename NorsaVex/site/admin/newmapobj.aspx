<%@ Page Language="C#" Inherits="NorsaVex.admin.newmapobj" %>
<html>
<head runat="server"><title>新增地圖物件</title></head>
<body>
<form runat="server">
  <asp:ScriptManager runat="server" EnablePageMethods="true" />
  <p>緯度 <asp:Label ID="lat" runat="server" /> 經度 <asp:Label ID="lng" runat="server" /></p>
  <asp:HiddenField ID="latlng" runat="server" />
  <p>名稱 <asp:TextBox ID="objname" runat="server" /></p>
  <p>圖示 <asp:DropDownList ID="icons" runat="server" DataSourceID="LinqDataSource1" DataTextField="名稱" DataValueField="圖片id" /></p>
  <p>寬 <asp:TextBox ID="img_width" runat="server" Text="32" /> 高 <asp:TextBox ID="img_height" runat="server" Text="32" /></p>
  <asp:RadioButtonList ID="RadioButtonList1" runat="server">
    <asp:ListItem Selected="True">一般地點</asp:ListItem>
    <asp:ListItem>任務地圖物件</asp:ListItem>
  </asp:RadioButtonList>
  <asp:Button ID="Button1" runat="server" Text="建立" OnClick="Button1_Click" />
  <asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="NorsaVex.myLinqDataContext" TableName="圖片清單" />
</form>
</body>
</html>
