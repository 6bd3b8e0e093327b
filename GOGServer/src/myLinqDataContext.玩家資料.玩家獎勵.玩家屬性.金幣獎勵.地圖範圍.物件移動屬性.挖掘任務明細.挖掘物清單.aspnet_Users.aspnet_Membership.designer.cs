#pragma warning disable 1591

namespace GOGServer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.玩家資料")]
	public partial class 玩家資料 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _玩家id;
		
		private System.Guid _UserId;
		
		private string _玩家名稱;
		
		private EntitySet<任務清單> _任務清單;
		
		private EntitySet<執行任務> _執行任務;
		
		public 玩家資料()
		{
			this._任務清單 = new EntitySet<任務清單>(new Action<任務清單>(this.attach_任務清單), new Action<任務清單>(this.detach_任務清單));
			this._執行任務 = new EntitySet<執行任務>(new Action<執行任務>(this.attach_執行任務), new Action<執行任務>(this.detach_執行任務));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_玩家id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._玩家id = value;
					this.SendPropertyChanged("玩家id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_玩家名稱", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string 玩家名稱
		{
			get
			{
				return this._玩家名稱;
			}
			set
			{
				if ((this._玩家名稱 != value))
				{
					this.SendPropertyChanging();
					this._玩家名稱 = value;
					this.SendPropertyChanged("玩家名稱");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="玩家資料_任務清單", Storage="_任務清單", ThisKey="玩家id", OtherKey="發布者id")]
		public EntitySet<任務清單> 任務清單
		{
			get
			{
				return this._任務清單;
			}
			set
			{
				this._任務清單.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="玩家資料_執行任務", Storage="_執行任務", ThisKey="玩家id", OtherKey="玩家id")]
		public EntitySet<執行任務> 執行任務
		{
			get
			{
				return this._執行任務;
			}
			set
			{
				this._執行任務.Assign(value);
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
		
		private void attach_任務清單(任務清單 entity)
		{
			this.SendPropertyChanging();
			entity.玩家資料 = this;
		}
		
		private void detach_任務清單(任務清單 entity)
		{
			this.SendPropertyChanging();
			entity.玩家資料 = null;
		}
		
		private void attach_執行任務(執行任務 entity)
		{
			this.SendPropertyChanging();
			entity.玩家資料 = this;
		}
		
		private void detach_執行任務(執行任務 entity)
		{
			this.SendPropertyChanging();
			entity.玩家資料 = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.玩家獎勵")]
	public partial class 玩家獎勵 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _任務id;
		
		private System.Guid _獎勵id;
		
		private EntityRef<任務清單> _任務清單;
		
		private EntityRef<獎勵清單> _獎勵清單;
		
		public 玩家獎勵()
		{
			this._任務清單 = default(EntityRef<任務清單>);
			this._獎勵清單 = default(EntityRef<獎勵清單>);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_玩家獎勵", Storage="_任務清單", ThisKey="任務id", OtherKey="任務id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.玩家獎勵.Remove(this);
					}
					this._任務清單.Entity = value;
					if ((value != null))
					{
						value.玩家獎勵.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="獎勵清單_玩家獎勵", Storage="_獎勵清單", ThisKey="獎勵id", OtherKey="獎勵id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.玩家獎勵.Remove(this);
					}
					this._獎勵清單.Entity = value;
					if ((value != null))
					{
						value.玩家獎勵.Add(this);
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.玩家屬性")]
	public partial class 玩家屬性 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _玩家id;
		
		private string _屬性種類;
		
		private int _數值;
		
		private EntityRef<屬性清單> _屬性清單;
		
		public 玩家屬性()
		{
			this._屬性清單 = default(EntityRef<屬性清單>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_玩家id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._玩家id = value;
					this.SendPropertyChanged("玩家id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_屬性種類", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string 屬性種類
		{
			get
			{
				return this._屬性種類;
			}
			set
			{
				if ((this._屬性種類 != value))
				{
					if (this._屬性清單.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._屬性種類 = value;
					this.SendPropertyChanged("屬性種類");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_數值", DbType="Int NOT NULL")]
		public int 數值
		{
			get
			{
				return this._數值;
			}
			set
			{
				if ((this._數值 != value))
				{
					this.SendPropertyChanging();
					this._數值 = value;
					this.SendPropertyChanged("數值");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="屬性清單_玩家屬性", Storage="_屬性清單", ThisKey="屬性種類", OtherKey="屬性種類", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public 屬性清單 屬性清單
		{
			get
			{
				return this._屬性清單.Entity;
			}
			set
			{
				屬性清單 previousValue = this._屬性清單.Entity;
				if (((previousValue != value) 
							|| (this._屬性清單.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._屬性清單.Entity = null;
						previousValue.玩家屬性.Remove(this);
					}
					this._屬性清單.Entity = value;
					if ((value != null))
					{
						value.玩家屬性.Add(this);
						this._屬性種類 = value.屬性種類;
					}
					else
					{
						this._屬性種類 = default(string);
					}
					this.SendPropertyChanged("屬性清單");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.金幣獎勵")]
	public partial class 金幣獎勵 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _獎勵id;
		
		private int _數量;
		
		private EntityRef<獎勵清單> _獎勵清單;
		
		public 金幣獎勵()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_數量", DbType="Int NOT NULL")]
		public int 數量
		{
			get
			{
				return this._數量;
			}
			set
			{
				if ((this._數量 != value))
				{
					this.SendPropertyChanging();
					this._數量 = value;
					this.SendPropertyChanged("數量");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="獎勵清單_金幣獎勵", Storage="_獎勵清單", ThisKey="獎勵id", OtherKey="獎勵id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.金幣獎勵 = null;
					}
					this._獎勵清單.Entity = value;
					if ((value != null))
					{
						value.金幣獎勵 = this;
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.地圖範圍")]
	public partial class 地圖範圍 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _地圖範圍id;
		
		public 地圖範圍()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_地圖範圍id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 地圖範圍id
		{
			get
			{
				return this._地圖範圍id;
			}
			set
			{
				if ((this._地圖範圍id != value))
				{
					this.SendPropertyChanging();
					this._地圖範圍id = value;
					this.SendPropertyChanged("地圖範圍id");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.物件移動屬性")]
	public partial class 物件移動屬性 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _地圖物件id;
		
		public 物件移動屬性()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_地圖物件id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._地圖物件id = value;
					this.SendPropertyChanged("地圖物件id");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.挖掘任務明細")]
	public partial class 挖掘任務明細 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _任務明細id;
		
		public 挖掘任務明細()
		{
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
					this.SendPropertyChanging();
					this._任務明細id = value;
					this.SendPropertyChanged("任務明細id");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.挖掘物清單")]
	public partial class 挖掘物清單 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _挖掘物id;
		
		public 挖掘物清單()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_挖掘物id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 挖掘物id
		{
			get
			{
				return this._挖掘物id;
			}
			set
			{
				if ((this._挖掘物id != value))
				{
					this.SendPropertyChanging();
					this._挖掘物id = value;
					this.SendPropertyChanged("挖掘物id");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.aspnet_Users")]
	public partial class aspnet_Users : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _UserId;
		
		private string _UserName;
		
		public aspnet_Users()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.aspnet_Membership")]
	public partial class aspnet_Membership : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _UserId;
		
		public aspnet_Membership()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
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
}
#pragma warning restore 1591
