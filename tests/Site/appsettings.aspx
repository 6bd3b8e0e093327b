<%@ Page Language="C#" %>
<%-- Test page, copied into the test's site: runs myAppSettings inside the site. ?Email= sets and saves. --%>
<script runat="server">
void Page_Load(object sender, EventArgs e)
{
    if (Request.QueryString["Email"] != null)
    {
        myAppSettings.Instance.Email = Request.QueryString["Email"];
        myAppSettings.Instance.Save();
    }
    Response.Write(myAppSettings.Instance.Email + "|" + myAppSettings.Instance.Google_Key + "|" + myAppSettings.Get("Email") + "|" + myAppSettings.Get("NoSuchKey") + "|" + myAppSettings.Get("MapServiceUrl"));
    Response.End();
}
</script>
