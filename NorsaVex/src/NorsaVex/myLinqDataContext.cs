/*
 * LINQ to SQL context mapped to the GpsDB database, with entity types from GOGServer. Each table
 * property returns GetTable for one entity type. Queries run when enumerated, and inserts wait
 * until SubmitChanges. Every constructor ends by calling OnCreated so setup hooks run whatever
 * connection form is used. Warning 1591, for missing XML doc comments, is turned off for the file.
 */
#pragma warning disable 1591

namespace NorsaVex
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using GOGServer;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="GpsDB")]
	public partial class myLinqDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One attribute-based mapping, shared by all instances that are not given their own
		/// mapping source.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		#region 可延伸性方法定義
		/// <summary>
		/// If no other part of the partial class implements OnCreated, the calls to it do nothing.
		/// </summary>
		partial void OnCreated();
    #endregion
		

		/// <summary>
		/// Reads "GpsDBConnectionString" from configuration; if that entry is absent the indexer
		/// yields null and reading ConnectionString throws.
		/// </summary>
		public myLinqDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["GpsDBConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Takes a connection string directly and skips the configuration lookup.
		/// </summary>
		public myLinqDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Wraps a connection the caller already owns instead of building one from a string.
		/// </summary>
		public myLinqDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The mappingSource parameter hides the static field, so the caller's mapping is used
		/// here.
		/// </summary>
		public myLinqDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public myLinqDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Queried by newmapobj.getMapObj and filled by its click handler when the first radio
		/// option is chosen.
		/// </summary>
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
		
		/// <summary>
		/// Receives the subtype row newmapobj creates for any radio option other than the first.
		/// </summary>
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
		
		/// <summary>
		/// Root map object table; newmapobj inserts here, and the image and subtype rows follow
		/// through associations.
		/// </summary>
		public System.Data.Linq.Table<地圖物件> 地圖物件
		{
			get
			{
				return this.GetTable<地圖物件>();
			}
		}
		
		/// <summary>
		/// Links a map object to an image id; getMapObj skips places without a row here.
		/// </summary>
		public System.Data.Linq.Table<地圖物件圖片> 地圖物件圖片
		{
			get
			{
				return this.GetTable<地圖物件圖片>();
			}
		}
		
		public System.Data.Linq.Table<地圖範圍> 地圖範圍
		{
			get
			{
				return this.GetTable<地圖範圍>();
			}
		}
		
		public System.Data.Linq.Table<物件移動屬性> 物件移動屬性
		{
			get
			{
				return this.GetTable<物件移動屬性>();
			}
		}
		
		public System.Data.Linq.Table<玩家任務地圖物件> 玩家任務地圖物件
		{
			get
			{
				return this.GetTable<玩家任務地圖物件>();
			}
		}
		
		/// <summary>
		/// Looked up by UserId in MasterPage1 to find the signed-in user's player id.
		/// </summary>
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
		
		public System.Data.Linq.Table<挖掘任務明細> 挖掘任務明細
		{
			get
			{
				return this.GetTable<挖掘任務明細>();
			}
		}
		
		public System.Data.Linq.Table<挖掘物清單> 挖掘物清單
		{
			get
			{
				return this.GetTable<挖掘物清單>();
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
		
		/// <summary>
		/// Membership tables exposed for queries; MasterPage1 itself reaches membership through the
		/// Membership API instead.
		/// </summary>
		public System.Data.Linq.Table<aspnet_Users> aspnet_Users
		{
			get
			{
				return this.GetTable<aspnet_Users>();
			}
		}
		
		public System.Data.Linq.Table<aspnet_Membership> aspnet_Membership
		{
			get
			{
				return this.GetTable<aspnet_Membership>();
			}
		}
		
		public System.Data.Linq.Table<完成任務> 完成任務
		{
			get
			{
				return this.GetTable<完成任務>();
			}
		}
	}
}
#pragma warning restore 1591
