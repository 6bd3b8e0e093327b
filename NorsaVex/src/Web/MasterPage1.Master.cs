/*
 * Master page that links a signed-in user to a player record once per session. On each load of an
 * authenticated request with no cached id, it looks up the 玩家資料 row by membership UserId. It
 * stores 玩家id in session, or sends the user to newPlayer.aspx when there is no row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;

namespace Web
{
    public partial class MasterPage1 : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Each master page instance gets its own context, so it is not shared across requests.
        /// </summary>
        NorsaVex.myLinqDataContext db = new NorsaVex.myLinqDataContext();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.User.Identity.IsAuthenticated)
            {
                // The session value caches the lookup, so the database is queried only until a
                // player id is found.
                if (Session["玩家Id"] == null)
                {
                    // The cast assumes the membership provider keys users by Guid.
                    Guid UserId = (Guid)Membership.GetUser(Page.User.Identity.Name).ProviderUserKey;
                    GOGServer.玩家資料 player = db.玩家資料.FirstOrDefault(a => a.UserId == UserId);
                    if (player != null)
                    {
                        Session["玩家Id"] = player.玩家id;
                    }
                    else
                    {
                        // Skipping the redirect when already on newPlayer.aspx keeps that page
                        // reachable and avoids a redirect loop.
                        if (Page.Request.Path != ResolveUrl("~/user/newPlayer.aspx"))
                            Response.Redirect("~/user/newPlayer.aspx");
                    }
                }
            }


        }
    }
}
