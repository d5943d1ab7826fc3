using System.Web.UI.WebControls;

/// <summary>
/// Página maestra de las páginas de MemberPages.
/// </summary>
public class MemberPages_MasterPage : System.Web.UI.MasterPage
{
    protected Label Errores;

    public string txtError
    {
        get { return Errores.Text; }
        set { Errores.Text = value; }
    }
}
