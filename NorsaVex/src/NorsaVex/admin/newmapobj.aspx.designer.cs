namespace NorsaVex.admin
{
    public partial class newmapobj
    {
        protected global::System.Web.UI.WebControls.Label lat;

        protected global::System.Web.UI.WebControls.Label lng;

        protected global::System.Web.UI.WebControls.DropDownList icons;

        protected global::System.Web.UI.WebControls.TextBox img_width;

        protected global::System.Web.UI.WebControls.TextBox img_height;

        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource1;

        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;

        protected global::System.Web.UI.WebControls.HiddenField latlng;

        protected global::System.Web.UI.WebControls.TextBox objname;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
