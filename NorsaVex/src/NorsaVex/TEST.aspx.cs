/*
 * Page whose static web method returns every map object's latitude and longitude as key/value
 * pairs, for client script that calls it through the page's ScriptManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using GOGServer;

namespace NorsaVex
{
    public class TEST : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;

        protected void Page_Load(object sender, EventArgs e)
        {
          

        }
        [WebMethod]
        public static object test(string test)
        {
            myLinqDataContext da = new myLinqDataContext();
            var query = from a in da.地圖物件
                        select new KeyValuePair<double, double>(a.緯度, a.經度);


            // ToArray runs the query at this point, yielding pairs with latitude as the key and
            // longitude as the value.
            return query.ToArray();
           
            

        }
    }
}
