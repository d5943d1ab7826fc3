<%@ Page Language="C#" Inherits="sso" %>
