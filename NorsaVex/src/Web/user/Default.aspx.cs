/*
 * Code-behind for a user page holding a panel, a grid and a LinqDataSource; its Page_Load does
 * nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.user
{
    public class Default : System.Web.UI.Page
    {
        protected Panel Panel1;
        protected GridView GridView1;
        protected LinqDataSource LinqDataSource1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
