#pragma warning disable 1591

namespace NorsaVex {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="ASPNETDB")]
	public class myLinqDataContext : System.Data.Linq.DataContext {
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    public myLinqDataContext() : 
    		base(global::System.Configuration.ConfigurationManager.ConnectionStrings["ASPNETDBConnectionString"].ConnectionString, mappingSource) {
    }
    
    public myLinqDataContext(string connection) : 
    		base(connection, mappingSource) {
    }
    
    public myLinqDataContext(System.Data.IDbConnection connection) : 
    		base(connection, mappingSource) {
    }
    
    public myLinqDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
    		base(connection, mappingSource) {
    }
    
    public myLinqDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
    		base(connection, mappingSource) {
    }
		
		public System.Data.Linq.Table<圖片清單> 圖片清單
		{
			get
			{
				return this.GetTable<圖片清單>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.圖片清單")]
	public class 圖片清單 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _圖片id;
		
		private string _名稱;
		
		private string _圖片路徑;
		
		public 圖片清單()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_圖片id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 圖片id
		{
			get
			{
				return this._圖片id;
			}
			set
			{
				if ((this._圖片id != value))
				{
					this.SendPropertyChanging();
					this._圖片id = value;
					this.SendPropertyChanged("圖片id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_名稱", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string 名稱
		{
			get
			{
				return this._名稱;
			}
			set
			{
				if ((this._名稱 != value))
				{
					this.SendPropertyChanging();
					this._名稱 = value;
					this.SendPropertyChanged("名稱");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_圖片路徑", DbType="NVarChar(1024) NOT NULL", CanBeNull=false)]
		public string 圖片路徑
		{
			get
			{
				return this._圖片路徑;
			}
			set
			{
				if ((this._圖片路徑 != value))
				{
					this.SendPropertyChanging();
					this._圖片路徑 = value;
					this.SendPropertyChanged("圖片路徑");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((PropertyChanging != null)) {
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((PropertyChanged != null)) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
