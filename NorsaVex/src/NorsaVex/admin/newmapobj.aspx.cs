/*
 * Admin page that creates a map object from a clicked map coordinate and the form fields.
 * Button1_Click splits the hidden "lat,lng" value and projects it to pixel X/Y. It builds a 地圖物件
 * with its image link and one subtype row chosen by the radio list, saves them together and
 * redirects to the list page. getMapObj is a static page method that uses no page state and
 * returns position, size and image id for ordinary places that have an image.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using GOGServer;

namespace NorsaVex.admin
{
    public partial class newmapobj : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {



        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The hidden "lat,lng" value, a name and a whole-number width and height are required.
            // Without them the click saves nothing and the page just posts back.
            int width, height;
            if (latlng.Value != "" && objname.Text != "" && int.TryParse(img_width.Text, out width) && int.TryParse(img_height.Text, out height))
            {
                // For a value such as "25.03,121.56", element 0 gives lat 25.03 and element 1
                // gives lng 121.56.
                double lat = Convert.ToDouble( latlng.Value.Split(',')[0]);
                double lng = Convert.ToDouble(latlng.Value.Split(',')[1]);

                latlng latlng1 = new latlng(lat,lng);

                // The projected pixel position is stored beside the raw coordinates in X and Y.
                pixel pp = latlng1.getPoint();
                myLinqDataContext db = new myLinqDataContext();

                地圖物件 newobj = new 地圖物件
                {
                    地圖物件id = Guid.NewGuid(),
                    緯度 = lat,
                    經度 = lng,
                    名稱 = objname.Text,
                    X = pp.X,
                    Y = pp.Y,
                    Width = width,
                    Height = height
                };

                // SelectedValue must be in GUID format, or new Guid throws before anything is
                // saved.
                newobj.地圖物件圖片 = new 地圖物件圖片 {
                    地圖物件id = newobj.地圖物件id,
                    圖片id = new Guid(icons.SelectedValue)
                };
                // Index 0 makes an ordinary place and any other index makes a task object; the 類別
                // string and the matching child row are set together so they agree.
                if (RadioButtonList1.SelectedIndex == 0)
                {
                    newobj.類別 = ClassTypeString.一般地點;
                    newobj.一般地點 = new 一般地點
                    {
                        地圖物件 = newobj
                    };
                }
                else
                {
                    newobj.類別 = ClassTypeString.任務地圖物件;
                    newobj.任務地圖物件 = new 任務地圖物件 { 
                        地圖物件 = newobj
                    };
                }


                // Queues the object; the attached image and subtype rows are reached through its
                // associations and are inserted with it.
                db.地圖物件.InsertOnSubmit(newobj);


                db.SubmitChanges();


                // Redirects only after SubmitChanges returns, so a failed save surfaces as an
                // exception instead of a redirect.
                Response.Redirect("~/admin/mapobjlist.aspx");
            }
        }


        /// <summary>
        /// The query starts from 一般地點, so task map objects and objects with no image row are not
        /// returned; the anonymous results are serialized for the page's script.
        /// </summary>
        [WebMethod]
        public static object getMapObj(object latlng)
        {
            myLinqDataContext db = new myLinqDataContext();
            return (from a in db.一般地點
                    where a.地圖物件.地圖物件圖片 != null 

                   select new { lat = a.地圖物件.緯度,
                                lng = a.地圖物件.經度,
                                img_width = a.地圖物件.Width,
                                img_height = a.地圖物件.Height,
                                img_id = a.地圖物件.地圖物件圖片.圖片id,
                    }).ToArray();
         }
    }
}
