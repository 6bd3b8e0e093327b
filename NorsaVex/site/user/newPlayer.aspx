<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" Inherits="Web.user.newPlayer" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <asp:Panel ID="Panel1" runat="server" GroupingText="建立玩家">
    玩家名稱 <asp:TextBox ID="TextBox1" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="建立" OnClick="Button1_Click" />
  </asp:Panel>
</asp:Content>
