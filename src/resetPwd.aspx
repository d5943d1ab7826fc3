<%@ Page Language="C#" Inherits="resetPwd" %>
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
        <h3><asp:Label ID="lblTitulo" runat="server" Text="Restablecer contraseña" /></h3>
        <p><asp:Label ID="lblTexto" runat="server" Text="Indique su NIF y responda a las preguntas de confirmación." /></p>
        <asp:UpdatePanel ID="upCheckUser" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pnlCheckUser" runat="server">
                    <asp:Label ID="lblCheckUser" runat="server" Text="NIF:" AssociatedControlID="tbUserName" />
                    <asp:TextBox ID="tbUserName" runat="server" MaxLength="10" />
                    <asp:Panel ID="pnlBotonesCheckUser" runat="server">
                        <asp:Button ID="btnSeguirCheckUser" runat="server" Text="Seguir" OnClick="checkUser" />
                    </asp:Panel>
                    <asp:Label ID="lblErrorCheckUser" runat="server" CssClass="text-danger" />
                </asp:Panel>
                <asp:Panel ID="pnlPregunta1" runat="server">
                    <asp:Label ID="lblPregunta1" runat="server" />
                    <asp:HiddenField ID="hiNumPregunta1" runat="server" />
                    <asp:TextBox ID="tbRespuesta1" runat="server" />
                </asp:Panel>
                <asp:Panel ID="pnlPregunta2" runat="server" Visible="false">
                    <asp:Label ID="lblPregunta2" runat="server" />
                    <asp:HiddenField ID="hiNumPregunta2" runat="server" />
                    <asp:TextBox ID="tbRespuesta2" runat="server" />
                </asp:Panel>
                <asp:Panel ID="pnlBotonesPregunta1" runat="server">
                    <asp:Button ID="btnVolverPregunta1" runat="server" Text="Volver" OnClick="volverACheckUser" />
                    <asp:Button ID="btnSeguirPregunta1" runat="server" Text="Seguir" OnClick="checkPregunta1" />
                    <asp:Label ID="lblErrorPregunta1" runat="server" CssClass="text-danger" />
                </asp:Panel>
                <asp:Panel ID="pnlBotonConfirmacion" runat="server">
                    <asp:Label ID="lblConfirmacion" runat="server" />
                    <asp:Button ID="btnVolverConfirmacion" runat="server" Text="Volver" OnClick="volverAPregunta1" />
                    <asp:Button ID="btnSeguirConfirmacion" runat="server" Text="Restablecer" OnClick="regenerarPassword" />
                </asp:Panel>
                <asp:HiddenField ID="hiEmail" runat="server" />
                <asp:Label ID="lblErrorEnvio" runat="server" CssClass="text-danger" />
                <asp:Label ID="lblMessageGeneral" runat="server" Visible="false" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/default.aspx" Text="Volver al inicio" />
    </form>
</body>
</html>
