<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" %>
<%-- Test page, copied into the test's site under user/: shows Session["玩家Id"] once the master page has run. --%>
<script runat="server">
protected override void OnPreRender(EventArgs e)
{
    Response.Write("玩家Id=" + Session["玩家Id"] + ";");
    base.OnPreRender(e);
}
</script>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server" />
