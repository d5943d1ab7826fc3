<%@ Page Language="C#" Inherits="MemberPages_respuesta" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Portal del trabajador</title>
    <link href="/node_modules/bootstrap/dist/css/bootstrap.min.css" rel="stylesheet" />
    <link href="/node_modules/font-awesome/css/font-awesome.min.css" rel="stylesheet" />
    <link href="/css/estilo.css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <asp:Image ID="imgEmpleado" runat="server" AlternateText="" />
        <asp:Label ID="lblEmpleado" runat="server" />
        <div><asp:Label ID="imgSecurity" runat="server" /></div>
        <p><asp:Label ID="lblRespuesta" runat="server" /></p>
        <p id="pError" runat="server" visible="false"><asp:Label ID="lblError" runat="server" /></p>
        <a href="descargas.aspx">Volver a documentos</a>
    </form>
</body>
</html>
