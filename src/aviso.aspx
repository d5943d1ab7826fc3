<%@ Page Language="C#" Inherits="MemberPages_aviso" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Portal del trabajador</title>
    <link href="/node_modules/bootstrap/dist/css/bootstrap.min.css" rel="stylesheet" />
    <link href="/css/estilo.css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Image ID="imgEmpleado" runat="server" AlternateText="" />
        <asp:Label ID="lblEmpleado" runat="server" />
        <asp:Panel ID="formulario" runat="server">
            <asp:Label ID="Label1" runat="server" Text="Aviso" />
            <p><asp:Label ID="lblAviso" runat="server" /></p>
            <asp:Button ID="btnSolicitud" runat="server" Text="Cambiar contraseña" OnClientClick="location.href='MemberPages/password.aspx'; return false;" />
            <asp:Button ID="btnCancelar" runat="server" Text="Ahora no" OnClientClick="location.href='MemberPages/descargas.aspx'; return false;" />
        </asp:Panel>
    </form>
</body>
</html>
