/*
 * Application class whose start handler runs once at startup and does nothing.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace ASPBankPassbook
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {

        }
    }
}
