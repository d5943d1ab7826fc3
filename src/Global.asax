<%@ Application Language="C#" Inherits="PortalWebMentor.Global" %>
