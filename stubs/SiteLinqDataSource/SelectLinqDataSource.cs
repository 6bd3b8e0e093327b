// Stand-in for the unfinished part of Mono's LinqDataSource: its view runs a Select text as SQL.
// web.config's <tagMapping> maps asp:LinqDataSource to this subclass, whose view takes the
// context's table named by TableName and applies the Select text with System.Linq.Dynamic.Core;
// with no Select it does what Mono's view does. Members that the .NET reference assemblies
// declare on ContextDataSource(View), classes Mono lacks, are read by reflection only.
using System;
using System.Collections;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Web;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SiteLinqDataSource
{
    public class SelectLinqDataSource : LinqDataSource
    {
        protected override LinqDataSourceView CreateView()
        {
            return new SelectLinqDataSourceView(this, HttpContext.Current);
        }
    }

    public class SelectLinqDataSourceView : LinqDataSourceView
    {
        readonly LinqDataSource owner;

        public SelectLinqDataSourceView(LinqDataSource owner, HttpContext context) : base(owner, "DefaultView", context)
        {
            this.owner = owner;
        }

        protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
        {
            if (string.IsNullOrEmpty(owner.Select))
                return base.ExecuteSelect(arguments);
            string contextTypeName = (string)owner.GetType().GetProperty("ContextTypeName").GetValue(owner, null);
            object context = Activator.CreateInstance(BuildManager.GetType(contextTypeName, true));
            var table = (IQueryable)context.GetType().GetProperty(owner.TableName).GetValue(context, null);
            return table.Select(owner.Select);
        }
    }
}
