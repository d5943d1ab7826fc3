<%@ Page Language="C#" MasterPageFile="~/Site.Master" Inherits="_default" %>
<asp:Content ContentPlaceHolderID="contenido" runat="server">
    <div id="contenedor" class="cuerpo1">
        <asp:Login ID="Login1" runat="server" OnAuthenticate="Login1_Authenticate" OnLoggedIn="Login1_LoggedIn"
            DisplayRememberMe="false" TitleText="Portal del trabajador" UserNameLabelText="NIF:" PasswordLabelText="Contraseña:"
            LoginButtonText="Entrar" FailureText="Usuario y/o contraseña incorrecta." />
        <p>
            <a id="contactar" href="javascript:void(0)"><i class="fa fa-envelope"></i> Contactar</a> |
            <a href="resetPwd.aspx">¿Ha olvidado su contraseña?</a>
        </p>
    </div>
    <script>
        function handleSubmit() { return true; }
    </script>
</asp:Content>
