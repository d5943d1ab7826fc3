/*
 * Hooks the ASP.NET application's begin-request, unhandled-error and session-start events; all
 * three handlers are empty, so none of them changes how requests or sessions run.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace PortalWebMentor
{
    public class Global : System.Web.HttpApplication
    {
        void Application_BeginRequest(object sender, EventArgs e)
        {
            
        }

        void Application_Error(object sender, EventArgs e)
        {
                    
        }

        void Session_Start(object sender, EventArgs e)
        {           
               
            
        }
    }
}
