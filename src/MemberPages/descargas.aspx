<%@ Page Language="C#" MasterPageFile="~/MemberPages/MasterPage.master" Inherits="MemberPages_descargas" %>
<asp:Content ContentPlaceHolderID="contenido" runat="server">
    <div class="filtros">
        <asp:DropDownList ID="filtroClasificacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cambiaSubclavesFiltro" />
        <asp:DropDownList ID="filtroSubclasificacion" runat="server" />
        <asp:TextBox ID="filtroDescripcion" runat="server" placeholder="Descripción (*)" />
        <asp:TextBox ID="filtroFechaDesde" runat="server" placeholder="Desde dd/mm/aaaa" />
        <asp:TextBox ID="filtroFechaHasta" runat="server" placeholder="Hasta dd/mm/aaaa" />
        <asp:Button ID="btnFiltrar" runat="server" Text="Filtrar" OnClick="filtrarDocumentos" />
    </div>
    <asp:ObjectDataSource ID="odsDescargas" runat="server" TypeName="Anexos" SelectMethod="GetAnexosEmpleado">
        <SelectParameters>
            <asp:SessionParameter Name="trabajador" SessionField="trabajador" Type="String" />
            <asp:ControlParameter Name="descripcion" ControlID="filtroDescripcion" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
            <asp:ControlParameter Name="clasificacion" ControlID="filtroClasificacion" PropertyName="SelectedValue" Type="String" ConvertEmptyStringToNull="false" />
            <asp:ControlParameter Name="subclasificacion" ControlID="filtroSubclasificacion" PropertyName="SelectedValue" Type="String" ConvertEmptyStringToNull="false" />
            <asp:ControlParameter Name="fechaIni" ControlID="filtroFechaDesde" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
            <asp:ControlParameter Name="fechaFin" ControlID="filtroFechaHasta" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
            <asp:SessionParameter Name="dominius" SessionField="dominius" Type="String" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:GridView ID="gvDescargas" runat="server" DataSourceID="odsDescargas" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
        CssClass="table table-hover" OnRowDataBound="gv_RowDataBound" OnPageIndexChanged="gvDescargas_PageIndexChanged" EmptyDataText="-">
        <Columns>
            <asp:TemplateField HeaderText="Fecha">
                <ItemTemplate><%# Utilidades.getFecha(Eval("Fecha", "{0:dd/MM/yyyy}")) %></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Tema" HeaderText="Descripción" />
            <asp:TemplateField HeaderText="Empresa">
                <ItemTemplate><%# getEmpresa(Eval(Utilidades.GetReservadas("Cód_ cliente", Session["dominius"].ToString())).ToString()) %></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <a href='<%# Anexos.FormatURL(Eval(Utilidades.GetReservadas("Nº entrada", Session["dominius"].ToString())).ToString(), Session["dominius"].ToString()) %>'><%# Anexos.FormatAdjunto(Eval(Utilidades.GetReservadas("Nº entrada", Session["dominius"].ToString())).ToString(), UICulture, Session["dominius"].ToString()) %></a>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
