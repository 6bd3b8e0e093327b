/*
 * Receives an image posted as the Filedata file and stores it as a PNG, named by a new GUID, in
 * the uploadimage folder under the storage location. It then records the image and its tags in the
 * image list table. When img_csize is true, the image is scaled to fit within img_width by
 * img_height, keeping its aspect ratio, and centred on a black canvas of exactly that size;
 * otherwise it is saved at its own size. The reply is the new id with status 200, or status 500
 * with an error text on any exception. The finally block frees the drawing objects and ends the
 * response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Data.Linq;
using GOGServer;

namespace NorsaVex.admin.swfupload
{
    /// <summary>
    /// ajaxupload 的摘要描述
    /// </summary>
    public class ajaxupload : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            System.Drawing.Image img = null;
            System.Drawing.Image img_src = null;
            Bitmap target = null;
            Graphics grph = null;
            MemoryStream ms = null;

            try
            {
                // 接收參數
                //  img_csize     預計是否裁切       true or false
                //  img_width     目標要裁切的寬度   單位都是 px
                //  img_height    目標要裁切的高度   單位都是 px
                HttpPostedFile postedFile = Request.Files["Filedata"];
                // A missing Filedata file, or content that is not an image, throws here and
                // produces the 500 reply.
                img_src = System.Drawing.Image.FromStream(postedFile.InputStream);

                // img_csize is required: if it is missing, ToString throws, and Convert.ToBoolean
                // accepts only true or false in any letter case, throwing on anything else.
                String cp = Request["img_csize"].ToString();
                string[] tags = new string[]{};
                if (Request["img_tags"] != null)
                    tags = Request["img_tags"].ToString().Split(',');
                bool need_crop = Convert.ToBoolean(cp);

                // The same GUID serves as the database id, the file name and the reply body.
                Guid picid = Guid.NewGuid();
                string mypic_id = picid.ToString();

                if (need_crop)
                {
                    int iSize_W = img_src.Width;
                    int iSize_H = img_src.Height;
                    string img_w = Request["img_width"].ToString();
                    string img_h = Request["img_height"].ToString();

                    // Non-numeric sizes throw here; a zero or negative size makes the Bitmap
                    // constructor below throw, and both end in the 500 reply.
                    int target_w = Convert.ToInt32(img_w);
                    int target_h = Convert.ToInt32(img_h);

                    // 做原始圖的縮圖剪裁  為了讓目標圖片盡可能能大功能 原始圖片會先被縮小 再裁切成需要的大小 否則會平白把圖片下採樣
                    float fScale_target = ((float)target_w) / target_h;     // 目標縮圖的比例
                    float fScale_image = ((float)iSize_W) / iSize_H;        // 原始圖的比例

                    int resize_w, resize_h;
                    // 以目標寬比例是否大於原始寬比例
                    //   如果大於  則顯示背景的黑區會在目標的上下 所以先以寬度比例為比例 得到新圖片的高度    維持原始寬度縮放
                    //   反之      則顯示背景的黑區會在目標的左右 所以先以高度比例為比例 得到新圖片的寬度    維持原始高度縮放
                    if (fScale_target > fScale_image)
                    {
                        resize_h = target_h;
                        resize_w = (int)Math.Floor(fScale_image * target_h);
                    }
                    else
                    {
                        resize_h = (int)Math.Floor(target_w / fScale_image);
                        resize_w = target_w;
                    }

                    target = new Bitmap(target_w, target_h);
                    grph = Graphics.FromImage(target);

                    // 先做刷上底色 目標圖檔會先換成黑色
                    grph.FillRectangle(Brushes.Black, new Rectangle(0, 0, target_w, target_h));
                    // 設定目標要欣賞的左上角位置
                    int left_x = (target_w - resize_w) / 2;
                    int left_y = (target_h - resize_h) / 2;
                    // 將原始圖片按比例縮放到指定的位置 預設值是最近臨 徒予都會顯示丟棄鋸齒的問題 因此設定為高品質模式
                    grph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    grph.DrawImage(img_src, left_x, left_y, resize_w, resize_h);


                    ms = new MemoryStream();

                    target.Save(ms, ImageFormat.Png);
                    // MapPath holds a virtual path that Server.MapPath turns into a disk path; the
                    // virtual form is what gets stored, and imagelist maps it again when deleting.
                    string MapPath = myUtils.getStorageLocation() + "uploadimage/";

                    if (!Directory.Exists(Server.MapPath(MapPath)))
                    {
                        Directory.CreateDirectory(Server.MapPath(MapPath));
                    }
                    MapPath = MapPath + mypic_id + ".png";

                    #region save file

                    FileStream fs = new FileStream(Server .MapPath(MapPath ), FileMode.Create);
                    BinaryWriter writer = new BinaryWriter(fs);
                    writer.Write(ms.ToArray());
                    writer.Close();
                    fs.Close();

                    #endregion


                    myLinqDataContext db = new myLinqDataContext();
                    圖片清單 圖片 = new 圖片清單 { 
                        圖片id = picid,
                        名稱=postedFile.FileName,
                        圖片路徑=MapPath,
                        上傳時間=DateTime.Now
                        };
                    // Tags are attached before the insert, so one SubmitChanges writes the image
                    // and its tags together.
                    foreach (string tag in tags)
                    {
                        圖片.圖片標籤.Add(new 圖片標籤 { 圖片id = picid, 標籤名稱 = tag });
                    }
                    

                    db.圖片清單.InsertOnSubmit(圖片);
                    db.SubmitChanges();
                }
                else
                {
                    ms = new MemoryStream();

                    // Any input format is re-encoded as PNG at its original size.
                    img_src.Save(ms, ImageFormat.Png);
                    string MapPath = myUtils.getStorageLocation() + "uploadimage/";

                    if (!Directory.Exists(Server.MapPath(MapPath)))
                    {
                        Directory.CreateDirectory(Server.MapPath(MapPath));
                    }
                    MapPath = MapPath + mypic_id + ".png";

                    #region save file

                    FileStream fs = new FileStream(Server.MapPath(MapPath), FileMode.Create);
                    BinaryWriter writer = new BinaryWriter(fs);
                    writer.Write(ms.ToArray());
                    writer.Close();
                    fs.Close();

                    #endregion


                    myLinqDataContext db = new myLinqDataContext();
                    圖片清單 圖片 = new 圖片清單
                    {
                        圖片id = picid,
                        名稱 = postedFile.FileName,
                        圖片路徑 = MapPath,
                        上傳時間 = DateTime.Now
                    };
                    foreach (string tag in tags)
                    {
                        圖片.圖片標籤.Add(new 圖片標籤 { 圖片id = picid, 標籤名稱 = tag });
                    }


                    db.圖片清單.InsertOnSubmit(圖片);
                    db.SubmitChanges();
                }

                Response.StatusCode = 200;
                Response.Write(mypic_id);
            }
            catch
            {
                Response.StatusCode = 500;
                Response.Write("An error occured");
                Response.End();
            }
            finally
            {
                if (target != null)
                    target.Dispose();
                if (grph != null)
                    grph.Dispose();
                if (img_src != null)
                    img_src.Dispose();
                if (img != null)
                    img.Dispose();
                if (ms != null)
                    ms.Close();
                // Ending the response here keeps page markup out of the body, so the client
                // receives only the id or the error text.
                Response.End();
            }

        }
    }
  

}
