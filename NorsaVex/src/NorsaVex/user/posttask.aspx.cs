/*
 * User page that publishes one of the signed-in user's draft tasks. The query string id names a
 * 暫存任務 row, which must belong to a 任務清單 owned by the current member's user id; otherwise the user
 * is sent to the user home page. The button gives that task a new 發布任務 record with the chosen
 * duration and count, then deletes the draft row, and both changes are written by one
 * SubmitChanges.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GOGServer;

namespace NorsaVex.user
{
    public class posttask : System.Web.UI.Page
    {
        protected Panel Panel1;
        protected DropDownList DropDownList2;
        protected DropDownList DropDownList1;
        protected Button Button1;

        myLinqDataContext db = new myLinqDataContext();

        protected void Page_Load(object sender, EventArgs e)
        {
            // The one-argument Redirect ends the request, so the code below never runs with a
            // missing id or a missing draft.
            if (Request.QueryString["id"] == null)
                Response.Redirect("~/user/Default.aspx");

            if (!this.IsPostBack && !this.IsCallback)
            {
                暫存任務 暫存任務 = (from a in db.暫存任務
                                    where a.任務id.ToString() == Request.QueryString["id"]
                                    && a.任務清單.玩家資料.UserId == (Guid)Membership.GetUser(User.Identity.Name).ProviderUserKey
                                    select a).FirstOrDefault();
                if (暫存任務 == null)
                    Response.Redirect("~/user/Default.aspx");
                this.Panel1.GroupingText = "(" + 暫存任務.任務清單.任務編號 + ")" + 暫存任務.任務清單.任務主旨;
            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // The ownership check is repeated here because Page_Load checks only on the first
            // request, not on postbacks.
            暫存任務 暫存任務 = (from a in db.暫存任務
                                where a.任務id.ToString() == Request.QueryString["id"]
                                && a.任務清單.玩家資料.UserId == (Guid)Membership.GetUser(User.Identity.Name).ProviderUserKey
                                select a).FirstOrDefault();
            if (暫存任務 == null)
                Response.Redirect("~/user/Default.aspx");
            任務清單 任務 = 暫存任務.任務清單;
            任務.發布任務 = new 發布任務
            {
                任務清單 = 任務,
                剩餘數量 = -1,
                發布時間 = DateTime.Now,
                發布截止時間 = DateTime.Now.AddDays(Convert.ToInt32(this.DropDownList2.SelectedValue)),
                發布數量 = Convert.ToInt32(this.DropDownList1.SelectedValue)
            };
            db.暫存任務.DeleteOnSubmit(暫存任務);
            db.SubmitChanges();
            Response.Redirect("~/Default.aspx");
        }
    }
}
