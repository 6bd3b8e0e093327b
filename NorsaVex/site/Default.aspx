<%@ Page Language="C#" %>
<html>
<head runat="server"><title>NorsaVex</title></head>
<body>
  <h1>NorsaVex</h1>
  <p><a href="user/Default.aspx">玩家首頁</a></p>
  <p><a href="admin/tasklist.aspx">任務清單</a> <a href="admin/imagelist.aspx">圖片清單</a> <a href="admin/mapobjlist.aspx">地圖物件</a></p>
</body>
</html>
