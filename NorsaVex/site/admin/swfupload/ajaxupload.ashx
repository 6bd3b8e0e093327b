<%@ WebHandler Language="C#" Class="NorsaVex.admin.swfupload.ajaxupload" %>
