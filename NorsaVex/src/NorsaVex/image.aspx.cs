using System;
using System.Linq;
using System.Web.UI;
using GOGServer;

namespace NorsaVex
{
    /// <summary>
    /// Answers the uploaded image of image.aspx?id=, as the client's WebImage and WebImg ask for
    /// it; an unknown id answers 404.
    /// </summary>
    public class image : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Guid id;
            圖片清單 圖片 = null;
            if (Guid.TryParse(Request.QueryString["id"], out id))
                圖片 = new myLinqDataContext().圖片清單.FirstOrDefault(a => a.圖片id == id);
            if (圖片 == null || !System.IO.File.Exists(Server.MapPath(圖片.圖片路徑)))
            {
                Response.StatusCode = 404;
                Response.End();
                return;
            }
            Response.ContentType = "image/png";
            Response.WriteFile(Server.MapPath(圖片.圖片路徑));
            Response.End();
        }
    }
}
