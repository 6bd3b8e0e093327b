using System;
using System.Web.Security;
using System.Web.UI.WebControls;

namespace Web.user
{
    /// <summary>
    /// Creates the signed-in user's 玩家資料 under the name typed, then goes on to the player's page.
    /// </summary>
    public class newPlayer : System.Web.UI.Page
    {
        protected Panel Panel1;
        protected TextBox TextBox1;
        protected Button Button1;

        protected void Button1_Click(object sender, EventArgs e)
        {
            if (TextBox1.Text == "")
                return;
            NorsaVex.myLinqDataContext db = new NorsaVex.myLinqDataContext();
            db.玩家資料.InsertOnSubmit(new GOGServer.玩家資料
            {
                玩家id = Guid.NewGuid(),
                UserId = (Guid)Membership.GetUser(User.Identity.Name).ProviderUserKey,
                玩家名稱 = TextBox1.Text
            });
            db.SubmitChanges();
            Response.Redirect("~/user/Default.aspx");
        }
    }
}
