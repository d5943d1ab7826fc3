/*
 * Redirects the browser to the address passed after tmpr0= in the request and adds tmpr=1 to it.
 * When a forms ticket cookie named .MentorAuth is present and not expired, it also adds ssoauth
 * set to the ticket's user name. A request without tmpr0 throws.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class sso : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        UriBuilder loUri = new UriBuilder();


        System.Collections.IEnumerator ieCookieCollection = System.Web.HttpContext.Current.Request.Cookies.GetEnumerator();
        string sCookies = "";
        while (ieCookieCollection.MoveNext())
        {
            sCookies += "|" + ieCookieCollection.Current.ToString();
        }

        if (Request.QueryString["tmpr0"] == null)
            throw new Exception("LLamada no valida a sso");

        // Everything after the first tmpr0= in the raw URL becomes the target, so later query
        // parameters stay in the target's own query.
        loUri = new UriBuilder(Request.Url.ToString().Substring(Request.Url.ToString().IndexOf("tmpr0=")).Substring("tmpr0=".Length));

        // UriBuilder.Query returns a leading question mark, which is trimmed before appending;
        // when the target ends in a question mark, tmpr=1 is added without an ampersand.
        if (loUri.ToString().EndsWith("?"))
            loUri.Query = loUri.Query.TrimStart('?') + "tmpr=1";
        else
            loUri.Query = loUri.Query.TrimStart('?') + "&tmpr=1";


        HttpCookie cookieAuth = System.Web.HttpContext.Current.Request.Cookies[".MentorAuth"];


        if (sCookies.Contains(".MentorAuth") && cookieAuth != null)
        {
            try
            {
                System.Web.Security.FormsAuthenticationTicket fta = System.Web.Security.FormsAuthentication.Decrypt(cookieAuth.Value);
                // An expired ticket still leads to the redirect, just without ssoauth.
                if (!fta.Expired)
                    loUri.Query = loUri.Query.TrimStart('?') + "&ssoauth=" + fta.Name;
                Response.Redirect(loUri.ToString());
                return;
            }
            catch
            {
                throw;
            }
        }
        else
            Response.Redirect(loUri.ToString());
    }
}
