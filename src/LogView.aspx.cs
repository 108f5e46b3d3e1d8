/*
 * Page class for the log view whose load handler is empty, adding nothing to the base Page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class LogView : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
               
    }
}
