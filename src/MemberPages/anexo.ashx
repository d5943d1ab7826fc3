<%@ WebHandler Language="C#" Class="anexo" %>
