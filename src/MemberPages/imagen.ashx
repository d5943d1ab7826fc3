<%@ WebHandler Language="C#" Class="imagen" %>
