/*
 * Admin page that lists uploaded images in GridView1, filtered by a value kept in
 * ViewState["tag"]. An empty string means all images, "notag" means images that no tag row refers
 * to, and any other value is taken as a tag name. The link buttons and the DataList's tag command
 * set that value and rebind; GridView1_DataBinding reads it and chooses the query. The DeleteImage
 * row command removes an image's database row and then its file.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using GOGServer;

namespace NorsaVex.admin
{
    public class imagelist : System.Web.UI.Page
    {
        protected LinkButton LinkButton2;
        protected DataList DataList1;
        protected LinkButton LinkButton3;
        protected LinqDataSource LinqDataSource2;
        protected GridView GridView1;
        protected LinqDataSource LinqDataSource1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack && !this.IsCallback)
            {
                // The tag must be set before the first bind, because GridView1_DataBinding calls
                // ToString on it; on postbacks the value comes back from ViewState.
                this.ViewState["tag"] = "";
                this.GridView1.DataBind();
            }

            
        }
        /// <summary>
        /// Runs on every DataBind, using a fresh data context each time; the assigned query is
        /// deferred and runs only when the grid enumerates it.
        /// </summary>
        protected void GridView1_DataBinding(object sender, EventArgs e)
        {
            
            // 在ViewState中保存tag
            string tag=this.ViewState["tag"].ToString();
            myLinqDataContext db = new myLinqDataContext();
            switch (tag)
            {
                case "":
                    {
                        var query = from a in db.圖片清單
                                    orderby a.上傳時間 descending
                                    select a;
                        this.GridView1.DataSource = query;
                        break;
                    }
                // Every image minus those referenced by any tag row, newest first; Except compares
                // the rows as a set.
                case "notag":
                    {
                        var query1 = from a in db.圖片清單
                                     select a;
                        var query2 = from a in db.圖片標籤
                                     select a.圖片清單;
                        var query3 = from a in query1.Except(query2)
                                     orderby a.上傳時間 descending
                                     select a;
                        this.GridView1.DataSource = query3;
                        break;
                    }
                // Any other value is a tag name, for example the DataList command argument; the
                // grid gets one row per matching tag record, ordered by the image's upload time,
                // newest first.
                default:
                    {
                        var query = from a in db.圖片標籤
                                    where a.標籤名稱 == tag
                                    orderby a.圖片清單.上傳時間 descending
                                    select a.圖片清單;
                        this.GridView1.DataSource = query;
                        break;
                    }
            }


        }
        protected void LinkButton3_Click(object sender, EventArgs e)
        {
            this.ViewState["tag"] = "notag";
            this.GridView1.DataBind();
        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "tag":
                    {
                        this.ViewState["tag"] = e.CommandArgument.ToString();
                        this.GridView1.DataBind();
                        break;
                    }
            }
        }

        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            this.ViewState["tag"] = "";
            this.GridView1.DataBind();
        }
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

        }


        /// <summary>
        /// The argument is compared with each image id's string form. If nothing matches,
        /// FirstOrDefault gives null, reading its path throws, and control goes to the catch. The
        /// row is submitted as deleted before the file is removed.
        /// </summary>
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                // Not "Delete": Mono's GridView takes a Delete command's argument as a row index.
                case "DeleteImage":
                    {
                        try
                        {
                            myLinqDataContext db = new myLinqDataContext();
                            圖片清單 圖片 = (from a in db.圖片清單
                                             where a.圖片id.ToString() == e.CommandArgument.ToString()
                                             select a).FirstOrDefault();
                            string path = 圖片.圖片路徑;


                            db.圖片清單.DeleteOnSubmit(圖片);
                            db.SubmitChanges();


                            // The stored path is app-relative, so it is mapped to a disk path
                            // here.
                            FileInfo fi = new FileInfo(Server.MapPath(path));
                            fi.Delete();
                            this.GridView1.DataBind();
                        }
                        catch
                        {
                            // The list is bound again, so it shows what is left, and the admin is told.
                            this.GridView1.DataBind();
                            ClientScript.RegisterStartupScript(GetType(), "DeleteImage", "alert('刪除失敗');", true);
                        }
                    }
                    break;
            }
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {

        }
        protected void GridView1_RowDeleted(object sender, GridViewDeletedEventArgs e)
        {

        }
    }



}
