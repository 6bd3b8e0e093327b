/*
 * Admin page with one task grid. Three link buttons point the shared LinqDataSource at the 任務清單,
 * 發布任務 or 暫存任務 table, each projecting 任務id along with the linked 任務清單 columns. Deleting a row
 * always removes the 任務清單 record whose id is that row's data key, whichever table is shown.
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

namespace NorsaVex.admin
{
    public class tasklist : System.Web.UI.Page
    {
        protected Panel Panel1;
        protected LinkButton LinkButton1;
        protected LinkButton LinkButton2;
        protected LinkButton LinkButton3;
        protected GridView GridView1;
        protected LinqDataSource LinqDataSource1;

        /// <summary>
        /// A page object is created for each request, so this context lives for one request and is
        /// used by the delete handler.
        /// </summary>
        myLinqDataContext db = new myLinqDataContext();

        protected void Page_Load(object sender, EventArgs e)
        {
        }
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // This needs the grid's DataKeyNames to give a Guid key.
            Guid id = (Guid)this.GridView1.DataKeys[e.RowIndex].Value;

            任務清單 任務 =
                (from a in db.任務清單
                 where a.任務id == id
                 select a).FirstOrDefault();
            // Another request may have removed it already.
            if (任務 != null)
                db.任務清單.DeleteOnSubmit(任務);

            db.SubmitChanges();
            this.GridView1.DataBind();
            // Cancelling stops the data source's own delete, since the record has already been
            // removed above.
            e.Cancel = true;

        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            this.LinqDataSource1.TableName = "任務清單";
            this.LinqDataSource1.Select = "new (任務id,任務編號, 任務主旨, 玩家資料.玩家名稱) ";
            this.GridView1.DataBind();
        }

        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            this.LinqDataSource1.TableName = "發布任務";
            this.LinqDataSource1.Select = "new (任務id, 任務清單.任務編號,任務清單.任務主旨, 任務清單.玩家資料.玩家名稱) ";
            this.GridView1.DataBind();
        }

        protected void LinkButton3_Click(object sender, EventArgs e)
        {
            this.LinqDataSource1.TableName = "暫存任務";
            this.LinqDataSource1.Select = "new (任務id, 任務清單.任務編號, 任務清單.任務主旨, 任務清單.玩家資料.玩家名稱) ";
            this.GridView1.DataBind();
        }
    }
}
