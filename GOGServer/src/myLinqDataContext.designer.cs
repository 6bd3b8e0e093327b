namespace GOGServer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="GpsDB")]
	public class myLinqDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
    public myLinqDataContext() : 
				base(global::GOGServer.Properties.Settings.Default.GpsDBConnectionString, mappingSource)
		{
		}
		
		public myLinqDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public myLinqDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public myLinqDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public myLinqDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<一般地點> 一般地點
		{
			get
			{
				return this.GetTable<一般地點>();
			}
		}

		public System.Data.Linq.Table<屬性獎勵> 屬性獎勵
		{
			get
			{
				return this.GetTable<屬性獎勵>();
			}
		}

		public System.Data.Linq.Table<失敗任務> 失敗任務
		{
			get
			{
				return this.GetTable<失敗任務>();
			}
		}

		public System.Data.Linq.Table<任務地圖物件> 任務地圖物件
		{
			get
			{
				return this.GetTable<任務地圖物件>();
			}
		}

		public System.Data.Linq.Table<任務明細> 任務明細
		{
			get
			{
				return this.GetTable<任務明細>();
			}
		}

		public System.Data.Linq.Table<任務流程> 任務流程
		{
			get
			{
				return this.GetTable<任務流程>();
			}
		}

		public System.Data.Linq.Table<任務清單> 任務清單
		{
			get
			{
				return this.GetTable<任務清單>();
			}
		}

		public System.Data.Linq.Table<地圖物件> 地圖物件
		{
			get
			{
				return this.GetTable<地圖物件>();
			}
		}

		public System.Data.Linq.Table<地圖物件圖片> 地圖物件圖片
		{
			get
			{
				return this.GetTable<地圖物件圖片>();
			}
		}

		public System.Data.Linq.Table<完成任務> 完成任務
		{
			get
			{
				return this.GetTable<完成任務>();
			}
		}

		public System.Data.Linq.Table<玩家任務地圖物件> 玩家任務地圖物件
		{
			get
			{
				return this.GetTable<玩家任務地圖物件>();
			}
		}

		public System.Data.Linq.Table<玩家資料> 玩家資料
		{
			get
			{
				return this.GetTable<玩家資料>();
			}
		}

		public System.Data.Linq.Table<玩家獎勵> 玩家獎勵
		{
			get
			{
				return this.GetTable<玩家獎勵>();
			}
		}

		public System.Data.Linq.Table<玩家屬性> 玩家屬性
		{
			get
			{
				return this.GetTable<玩家屬性>();
			}
		}

		public System.Data.Linq.Table<金幣獎勵> 金幣獎勵
		{
			get
			{
				return this.GetTable<金幣獎勵>();
			}
		}

		public System.Data.Linq.Table<執行任務> 執行任務
		{
			get
			{
				return this.GetTable<執行任務>();
			}
		}

		public System.Data.Linq.Table<發布任務> 發布任務
		{
			get
			{
				return this.GetTable<發布任務>();
			}
		}

		public System.Data.Linq.Table<發布者獎勵> 發布者獎勵
		{
			get
			{
				return this.GetTable<發布者獎勵>();
			}
		}

		public System.Data.Linq.Table<跑點任務明細> 跑點任務明細
		{
			get
			{
				return this.GetTable<跑點任務明細>();
			}
		}

		public System.Data.Linq.Table<圖片清單> 圖片清單
		{
			get
			{
				return this.GetTable<圖片清單>();
			}
		}

		public System.Data.Linq.Table<圖片標籤> 圖片標籤
		{
			get
			{
				return this.GetTable<圖片標籤>();
			}
		}

		public System.Data.Linq.Table<圖片標籤清單> 圖片標籤清單
		{
			get
			{
				return this.GetTable<圖片標籤清單>();
			}
		}

		public System.Data.Linq.Table<暫存任務> 暫存任務
		{
			get
			{
				return this.GetTable<暫存任務>();
			}
		}

		public System.Data.Linq.Table<獎勵清單> 獎勵清單
		{
			get
			{
				return this.GetTable<獎勵清單>();
			}
		}

		public System.Data.Linq.Table<撿物任務明細> 撿物任務明細
		{
			get
			{
				return this.GetTable<撿物任務明細>();
			}
		}

		public System.Data.Linq.Table<屬性清單> 屬性清單
		{
			get
			{
				return this.GetTable<屬性清單>();
			}
		}
	}
}
#pragma warning restore 1591
