/*
 * Admin page for adding image tag names: the link button inserts the text box's contents as a new
 * row in the tag list and rebinds the grid so the new tag shows.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GOGServer;

namespace NorsaVex.admin
{
    public class imagetag : System.Web.UI.Page
    {
        protected Panel Panel2;
        protected TextBox TextBox1;
        protected LinkButton LinkButton1;
        protected GridView GridView1;
        protected LinqDataSource LinqDataSource1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            // Only an exactly empty string is refused; text made of spaces is still inserted.
            if (this.TextBox1.Text != "")
            {
                myLinqDataContext db = new myLinqDataContext();
                db.圖片標籤清單.InsertOnSubmit(new 圖片標籤清單 { 標籤名稱 = this.TextBox1.Text });
                db.SubmitChanges();
                this.GridView1.DataBind();
            }
        }
    }
}
