<%@ Page Language="C#" MasterPageFile="~/MemberPages/MasterPage.master" Inherits="MemberPages_password" %>
<asp:Content ContentPlaceHolderID="contenido" runat="server">
    <div class="cuerpo1">
        <h3>Cambio de contraseña</h3>
        <p><asp:Label runat="server" AssociatedControlID="tbPasswordActual" Text="Contraseña actual:" /> <asp:TextBox ID="tbPasswordActual" runat="server" TextMode="Password" MaxLength="10" /></p>
        <p><asp:Label runat="server" AssociatedControlID="tbPasswordNueva" Text="Nueva contraseña:" /> <asp:TextBox ID="tbPasswordNueva" runat="server" TextMode="Password" MaxLength="10" /></p>
        <p><asp:Label runat="server" AssociatedControlID="tbPasswordConfirmacion" Text="Confirme la nueva contraseña:" /> <asp:TextBox ID="tbPasswordConfirmacion" runat="server" TextMode="Password" MaxLength="10" /></p>
        <p><asp:Label runat="server" AssociatedControlID="tbPregunta" Text="Pregunta de seguridad:" /> <asp:TextBox ID="tbPregunta" runat="server" MaxLength="100" /></p>
        <p><asp:Label runat="server" AssociatedControlID="tbRespuesta" Text="Respuesta:" /> <asp:TextBox ID="tbRespuesta" runat="server" MaxLength="100" /></p>
        <asp:Button ID="btnCambiar" runat="server" Text="Cambiar" OnClick="cambiarPassword" />
        <p><asp:Label ID="lblMensaje" runat="server" /></p>
        <asp:HyperLink ID="hlDescargas" runat="server" NavigateUrl="descargas.aspx" Text="Ir a mis documentos" Visible="false" />
    </div>
</asp:Content>
