<%@ Page Language="C#" Inherits="NorsaVex.image" %>
