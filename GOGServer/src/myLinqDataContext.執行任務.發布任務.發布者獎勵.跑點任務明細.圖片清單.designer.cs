namespace GOGServer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.執行任務")]
	public class 執行任務 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _執行任務id;
		
		private System.Guid _任務id;
		
		private System.Guid _玩家id;
		
		private System.Guid _目前任務流程id;
		
		private System.DateTime _開始時間;
		
		private System.DateTime _截止時間;
		
		private EntitySet<玩家任務地圖物件> _玩家任務地圖物件;
		
		private EntityRef<任務清單> _任務清單;
		
		private EntityRef<玩家資料> _玩家資料;
		
    public 執行任務()
		{
			this._玩家任務地圖物件 = new EntitySet<玩家任務地圖物件>(new Action<玩家任務地圖物件>(this.attach_玩家任務地圖物件), new Action<玩家任務地圖物件>(this.detach_玩家任務地圖物件));
			this._任務清單 = default(EntityRef<任務清單>);
			this._玩家資料 = default(EntityRef<玩家資料>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_執行任務id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 執行任務id
		{
			get
			{
				return this._執行任務id;
			}
			set
			{
				if ((this._執行任務id != value))
				{
					this.SendPropertyChanging();
					this._執行任務id = value;
					this.SendPropertyChanged("執行任務id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_任務id", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid 任務id
		{
			get
			{
				return this._任務id;
			}
			set
			{
				if ((this._任務id != value))
				{
					if (this._任務清單.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._任務id = value;
					this.SendPropertyChanged("任務id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_玩家id", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid 玩家id
		{
			get
			{
				return this._玩家id;
			}
			set
			{
				if ((this._玩家id != value))
				{
					if (this._玩家資料.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._玩家id = value;
					this.SendPropertyChanged("玩家id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_目前任務流程id", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid 目前任務流程id
		{
			get
			{
				return this._目前任務流程id;
			}
			set
			{
				if ((this._目前任務流程id != value))
				{
					this.SendPropertyChanging();
					this._目前任務流程id = value;
					this.SendPropertyChanged("目前任務流程id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_開始時間", DbType="DateTime NOT NULL")]
		public System.DateTime 開始時間
		{
			get
			{
				return this._開始時間;
			}
			set
			{
				if ((this._開始時間 != value))
				{
					this.SendPropertyChanging();
					this._開始時間 = value;
					this.SendPropertyChanged("開始時間");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_截止時間", DbType="DateTime NOT NULL")]
		public System.DateTime 截止時間
		{
			get
			{
				return this._截止時間;
			}
			set
			{
				if ((this._截止時間 != value))
				{
					this.SendPropertyChanging();
					this._截止時間 = value;
					this.SendPropertyChanged("截止時間");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="執行任務_玩家任務地圖物件", Storage="_玩家任務地圖物件", ThisKey="執行任務id", OtherKey="執行任務id")]
		public EntitySet<玩家任務地圖物件> 玩家任務地圖物件
		{
			get
			{
				return this._玩家任務地圖物件;
			}
			set
			{
				this._玩家任務地圖物件.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_執行任務", Storage="_任務清單", ThisKey="任務id", OtherKey="任務id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public 任務清單 任務清單
		{
			get
			{
				return this._任務清單.Entity;
			}
			set
			{
				任務清單 previousValue = this._任務清單.Entity;
				if (((previousValue != value) 
							|| (this._任務清單.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._任務清單.Entity = null;
						previousValue.執行任務.Remove(this);
					}
					this._任務清單.Entity = value;
					if ((value != null))
					{
						value.執行任務.Add(this);
						this._任務id = value.任務id;
					}
					else
					{
						this._任務id = default(System.Guid);
					}
					this.SendPropertyChanged("任務清單");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="玩家資料_執行任務", Storage="_玩家資料", ThisKey="玩家id", OtherKey="玩家id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public 玩家資料 玩家資料
		{
			get
			{
				return this._玩家資料.Entity;
			}
			set
			{
				玩家資料 previousValue = this._玩家資料.Entity;
				if (((previousValue != value) 
							|| (this._玩家資料.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._玩家資料.Entity = null;
						previousValue.執行任務.Remove(this);
					}
					this._玩家資料.Entity = value;
					if ((value != null))
					{
						value.執行任務.Add(this);
						this._玩家id = value.玩家id;
					}
					else
					{
						this._玩家id = default(System.Guid);
					}
					this.SendPropertyChanged("玩家資料");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_玩家任務地圖物件(玩家任務地圖物件 entity)
		{
			this.SendPropertyChanging();
			entity.執行任務 = this;
		}
		
		private void detach_玩家任務地圖物件(玩家任務地圖物件 entity)
		{
			this.SendPropertyChanging();
			entity.執行任務 = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.發布任務")]
	public class 發布任務 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _任務id;
		
		private System.DateTime _發布時間;
		
		private System.DateTime _發布截止時間;
		
		private int _發布數量;
		
		private int _剩餘數量;
		
		private EntityRef<任務清單> _任務清單;
		
    public 發布任務()
		{
			this._任務清單 = default(EntityRef<任務清單>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_任務id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 任務id
		{
			get
			{
				return this._任務id;
			}
			set
			{
				if ((this._任務id != value))
				{
					if (this._任務清單.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._任務id = value;
					this.SendPropertyChanged("任務id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_發布時間", DbType="DateTime NOT NULL")]
		public System.DateTime 發布時間
		{
			get
			{
				return this._發布時間;
			}
			set
			{
				if ((this._發布時間 != value))
				{
					this.SendPropertyChanging();
					this._發布時間 = value;
					this.SendPropertyChanged("發布時間");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_發布截止時間", DbType="DateTime NOT NULL")]
		public System.DateTime 發布截止時間
		{
			get
			{
				return this._發布截止時間;
			}
			set
			{
				if ((this._發布截止時間 != value))
				{
					this.SendPropertyChanging();
					this._發布截止時間 = value;
					this.SendPropertyChanged("發布截止時間");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_發布數量", DbType="Int NOT NULL")]
		public int 發布數量
		{
			get
			{
				return this._發布數量;
			}
			set
			{
				if ((this._發布數量 != value))
				{
					this.SendPropertyChanging();
					this._發布數量 = value;
					this.SendPropertyChanged("發布數量");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_剩餘數量", DbType="Int NOT NULL")]
		public int 剩餘數量
		{
			get
			{
				return this._剩餘數量;
			}
			set
			{
				if ((this._剩餘數量 != value))
				{
					this.SendPropertyChanging();
					this._剩餘數量 = value;
					this.SendPropertyChanged("剩餘數量");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_發布任務", Storage="_任務清單", ThisKey="任務id", OtherKey="任務id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public 任務清單 任務清單
		{
			get
			{
				return this._任務清單.Entity;
			}
			set
			{
				任務清單 previousValue = this._任務清單.Entity;
				if (((previousValue != value) 
							|| (this._任務清單.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._任務清單.Entity = null;
						previousValue.發布任務 = null;
					}
					this._任務清單.Entity = value;
					if ((value != null))
					{
						value.發布任務 = this;
						this._任務id = value.任務id;
					}
					else
					{
						this._任務id = default(System.Guid);
					}
					this.SendPropertyChanged("任務清單");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.發布者獎勵")]
	public class 發布者獎勵 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _獎勵id;
		
		private System.Guid _任務id;
		
		private EntityRef<任務清單> _任務清單;
		
		private EntityRef<獎勵清單> _獎勵清單;
		
    public 發布者獎勵()
		{
			this._任務清單 = default(EntityRef<任務清單>);
			this._獎勵清單 = default(EntityRef<獎勵清單>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_獎勵id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 獎勵id
		{
			get
			{
				return this._獎勵id;
			}
			set
			{
				if ((this._獎勵id != value))
				{
					if (this._獎勵清單.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._獎勵id = value;
					this.SendPropertyChanged("獎勵id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_任務id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 任務id
		{
			get
			{
				return this._任務id;
			}
			set
			{
				if ((this._任務id != value))
				{
					if (this._任務清單.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._任務id = value;
					this.SendPropertyChanged("任務id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_發布者獎勵", Storage="_任務清單", ThisKey="任務id", OtherKey="任務id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public 任務清單 任務清單
		{
			get
			{
				return this._任務清單.Entity;
			}
			set
			{
				任務清單 previousValue = this._任務清單.Entity;
				if (((previousValue != value) 
							|| (this._任務清單.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._任務清單.Entity = null;
						previousValue.發布者獎勵.Remove(this);
					}
					this._任務清單.Entity = value;
					if ((value != null))
					{
						value.發布者獎勵.Add(this);
						this._任務id = value.任務id;
					}
					else
					{
						this._任務id = default(System.Guid);
					}
					this.SendPropertyChanged("任務清單");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="獎勵清單_發布者獎勵", Storage="_獎勵清單", ThisKey="獎勵id", OtherKey="獎勵id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public 獎勵清單 獎勵清單
		{
			get
			{
				return this._獎勵清單.Entity;
			}
			set
			{
				獎勵清單 previousValue = this._獎勵清單.Entity;
				if (((previousValue != value) 
							|| (this._獎勵清單.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._獎勵清單.Entity = null;
						previousValue.發布者獎勵.Remove(this);
					}
					this._獎勵清單.Entity = value;
					if ((value != null))
					{
						value.發布者獎勵.Add(this);
						this._獎勵id = value.獎勵id;
					}
					else
					{
						this._獎勵id = default(System.Guid);
					}
					this.SendPropertyChanged("獎勵清單");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.跑點任務明細")]
	public class 跑點任務明細 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _任務明細id;
		
		private System.Guid _地圖物件id;
		
		private EntityRef<任務明細> _任務明細;
		
		private EntityRef<地圖物件> _地圖物件;
		
		public 跑點任務明細()
		{
			this._任務明細 = default(EntityRef<任務明細>);
			this._地圖物件 = default(EntityRef<地圖物件>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_任務明細id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 任務明細id
		{
			get
			{
				return this._任務明細id;
			}
			set
			{
				if ((this._任務明細id != value))
				{
					if (this._任務明細.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._任務明細id = value;
					this.SendPropertyChanged("任務明細id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_地圖物件id", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid 地圖物件id
		{
			get
			{
				return this._地圖物件id;
			}
			set
			{
				if ((this._地圖物件id != value))
				{
					if (this._地圖物件.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._地圖物件id = value;
					this.SendPropertyChanged("地圖物件id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務明細_跑點任務明細", Storage="_任務明細", ThisKey="任務明細id", OtherKey="任務明細id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public 任務明細 任務明細
		{
			get
			{
				return this._任務明細.Entity;
			}
			set
			{
				任務明細 previousValue = this._任務明細.Entity;
				if (((previousValue != value) 
							|| (this._任務明細.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._任務明細.Entity = null;
						previousValue.跑點任務明細 = null;
					}
					this._任務明細.Entity = value;
					if ((value != null))
					{
						value.跑點任務明細 = this;
						this._任務明細id = value.任務明細id;
					}
					else
					{
						this._任務明細id = default(System.Guid);
					}
					this.SendPropertyChanged("任務明細");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="地圖物件_跑點任務明細", Storage="_地圖物件", ThisKey="地圖物件id", OtherKey="地圖物件id", IsForeignKey=true)]
		public 地圖物件 地圖物件
		{
			get
			{
				return this._地圖物件.Entity;
			}
			set
			{
				地圖物件 previousValue = this._地圖物件.Entity;
				if (((previousValue != value) 
							|| (this._地圖物件.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._地圖物件.Entity = null;
						previousValue.跑點任務明細.Remove(this);
					}
					this._地圖物件.Entity = value;
					if ((value != null))
					{
						value.跑點任務明細.Add(this);
						this._地圖物件id = value.地圖物件id;
					}
					else
					{
						this._地圖物件id = default(System.Guid);
					}
					this.SendPropertyChanged("地圖物件");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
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
		
		private System.DateTime _上傳時間;
		
		private EntitySet<地圖物件圖片> _地圖物件圖片;
		
		private EntitySet<圖片標籤> _圖片標籤;
		
    public 圖片清單()
		{
			this._地圖物件圖片 = new EntitySet<地圖物件圖片>(new Action<地圖物件圖片>(this.attach_地圖物件圖片), new Action<地圖物件圖片>(this.detach_地圖物件圖片));
			this._圖片標籤 = new EntitySet<圖片標籤>(new Action<圖片標籤>(this.attach_圖片標籤), new Action<圖片標籤>(this.detach_圖片標籤));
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_上傳時間", DbType="DateTime NOT NULL")]
		public System.DateTime 上傳時間
		{
			get
			{
				return this._上傳時間;
			}
			set
			{
				if ((this._上傳時間 != value))
				{
					this.SendPropertyChanging();
					this._上傳時間 = value;
					this.SendPropertyChanged("上傳時間");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="圖片清單_地圖物件圖片", Storage="_地圖物件圖片", ThisKey="圖片id", OtherKey="圖片id")]
		public EntitySet<地圖物件圖片> 地圖物件圖片
		{
			get
			{
				return this._地圖物件圖片;
			}
			set
			{
				this._地圖物件圖片.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="圖片清單_圖片標籤", Storage="_圖片標籤", ThisKey="圖片id", OtherKey="圖片id")]
		public EntitySet<圖片標籤> 圖片標籤
		{
			get
			{
				return this._圖片標籤;
			}
			set
			{
				this._圖片標籤.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_地圖物件圖片(地圖物件圖片 entity)
		{
			this.SendPropertyChanging();
			entity.圖片清單 = this;
		}
		
		private void detach_地圖物件圖片(地圖物件圖片 entity)
		{
			this.SendPropertyChanging();
			entity.圖片清單 = null;
		}
		
		private void attach_圖片標籤(圖片標籤 entity)
		{
			this.SendPropertyChanging();
			entity.圖片清單 = this;
		}
		
		private void detach_圖片標籤(圖片標籤 entity)
		{
			this.SendPropertyChanging();
			entity.圖片清單 = null;
		}
	}
}
