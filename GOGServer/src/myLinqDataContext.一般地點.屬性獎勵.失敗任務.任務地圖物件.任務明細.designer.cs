#pragma warning disable 1591

namespace GOGServer
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.一般地點")]
	public partial class 一般地點 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _地圖物件id;
		
		private EntityRef<地圖物件> _地圖物件;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void On地圖物件idChanging(System.Guid value);
		partial void On地圖物件idChanged();
		#endregion

		public 一般地點()
		{
			this._地圖物件 = default(EntityRef<地圖物件>);
			OnCreated();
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
					if (this._地圖物件.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.On地圖物件idChanging(value);
					this.SendPropertyChanging();
					this._地圖物件id = value;
					this.SendPropertyChanged("地圖物件id");
					this.On地圖物件idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="地圖物件_一般地點", Storage="_地圖物件", ThisKey="地圖物件id", OtherKey="地圖物件id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.一般地點 = null;
					}
					this._地圖物件.Entity = value;
					if ((value != null))
					{
						value.一般地點 = this;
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.屬性獎勵")]
	public partial class 屬性獎勵 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _獎勵id;
		
		private string _屬性種類;
		
		private int _數量;
		
		private EntityRef<獎勵清單> _獎勵清單;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void On獎勵idChanging(System.Guid value);
		partial void On獎勵idChanged();
		partial void On屬性種類Changing(string value);
		partial void On屬性種類Changed();
		partial void On數量Changing(int value);
		partial void On數量Changed();
		#endregion

		public 屬性獎勵()
		{
			this._獎勵清單 = default(EntityRef<獎勵清單>);
			OnCreated();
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
					this.On獎勵idChanging(value);
					this.SendPropertyChanging();
					this._獎勵id = value;
					this.SendPropertyChanged("獎勵id");
					this.On獎勵idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_屬性種類", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.On屬性種類Changing(value);
					this.SendPropertyChanging();
					this._屬性種類 = value;
					this.SendPropertyChanged("屬性種類");
					this.On屬性種類Changed();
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
					this.On數量Changing(value);
					this.SendPropertyChanging();
					this._數量 = value;
					this.SendPropertyChanged("數量");
					this.On數量Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="獎勵清單_屬性獎勵", Storage="_獎勵清單", ThisKey="獎勵id", OtherKey="獎勵id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.屬性獎勵 = null;
					}
					this._獎勵清單.Entity = value;
					if ((value != null))
					{
						value.屬性獎勵 = this;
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.失敗任務")]
	public partial class 失敗任務 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _失敗任務id;
		
		private System.Guid _任務id;
		
		private System.Guid _玩家id;
		
		private System.DateTime _失敗時間;
		
		private EntityRef<任務清單> _任務清單;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void On失敗任務idChanging(System.Guid value);
		partial void On失敗任務idChanged();
		partial void On任務idChanging(System.Guid value);
		partial void On任務idChanged();
		partial void On玩家idChanging(System.Guid value);
		partial void On玩家idChanged();
		partial void On失敗時間Changing(System.DateTime value);
		partial void On失敗時間Changed();
		#endregion

		public 失敗任務()
		{
			this._任務清單 = default(EntityRef<任務清單>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_失敗任務id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 失敗任務id
		{
			get
			{
				return this._失敗任務id;
			}
			set
			{
				if ((this._失敗任務id != value))
				{
					this.On失敗任務idChanging(value);
					this.SendPropertyChanging();
					this._失敗任務id = value;
					this.SendPropertyChanged("失敗任務id");
					this.On失敗任務idChanged();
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
					this.On任務idChanging(value);
					this.SendPropertyChanging();
					this._任務id = value;
					this.SendPropertyChanged("任務id");
					this.On任務idChanged();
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
					this.On玩家idChanging(value);
					this.SendPropertyChanging();
					this._玩家id = value;
					this.SendPropertyChanged("玩家id");
					this.On玩家idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_失敗時間", DbType="DateTime NOT NULL")]
		public System.DateTime 失敗時間
		{
			get
			{
				return this._失敗時間;
			}
			set
			{
				if ((this._失敗時間 != value))
				{
					this.On失敗時間Changing(value);
					this.SendPropertyChanging();
					this._失敗時間 = value;
					this.SendPropertyChanged("失敗時間");
					this.On失敗時間Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_失敗任務", Storage="_任務清單", ThisKey="任務id", OtherKey="任務id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.失敗任務.Remove(this);
					}
					this._任務清單.Entity = value;
					if ((value != null))
					{
						value.失敗任務.Add(this);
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.任務地圖物件")]
	public partial class 任務地圖物件 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _地圖物件id;
		
		private EntitySet<撿物任務明細> _撿物任務明細;
		
		private EntityRef<地圖物件> _地圖物件;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void On地圖物件idChanging(System.Guid value);
		partial void On地圖物件idChanged();
		#endregion

		public 任務地圖物件()
		{
			this._撿物任務明細 = new EntitySet<撿物任務明細>(new Action<撿物任務明細>(this.attach_撿物任務明細), new Action<撿物任務明細>(this.detach_撿物任務明細));
			this._地圖物件 = default(EntityRef<地圖物件>);
			OnCreated();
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
					if (this._地圖物件.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.On地圖物件idChanging(value);
					this.SendPropertyChanging();
					this._地圖物件id = value;
					this.SendPropertyChanged("地圖物件id");
					this.On地圖物件idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務地圖物件_撿物任務明細", Storage="_撿物任務明細", ThisKey="地圖物件id", OtherKey="地圖物件id")]
		public EntitySet<撿物任務明細> 撿物任務明細
		{
			get
			{
				return this._撿物任務明細;
			}
			set
			{
				this._撿物任務明細.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="地圖物件_任務地圖物件", Storage="_地圖物件", ThisKey="地圖物件id", OtherKey="地圖物件id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.任務地圖物件 = null;
					}
					this._地圖物件.Entity = value;
					if ((value != null))
					{
						value.任務地圖物件 = this;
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
		
		private void attach_撿物任務明細(撿物任務明細 entity)
		{
			this.SendPropertyChanging();
			entity.任務地圖物件 = this;
		}
		
		private void detach_撿物任務明細(撿物任務明細 entity)
		{
			this.SendPropertyChanging();
			entity.任務地圖物件 = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.任務明細")]
	public partial class 任務明細 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _任務明細id;
		
		private string _明細名稱;
		
		private string _類別;
		
		private string _明細說明;
		
		private EntitySet<任務流程> _任務流程;
		
		private EntityRef<跑點任務明細> _跑點任務明細;
		
		private EntitySet<撿物任務明細> _撿物任務明細;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void On任務明細idChanging(System.Guid value);
		partial void On任務明細idChanged();
		partial void On明細名稱Changing(string value);
		partial void On明細名稱Changed();
		partial void On類別Changing(string value);
		partial void On類別Changed();
		partial void On明細說明Changing(string value);
		partial void On明細說明Changed();
		#endregion
		
		public 任務明細()
		{
			this._任務流程 = new EntitySet<任務流程>(new Action<任務流程>(this.attach_任務流程), new Action<任務流程>(this.detach_任務流程));
			this._跑點任務明細 = default(EntityRef<跑點任務明細>);
			this._撿物任務明細 = new EntitySet<撿物任務明細>(new Action<撿物任務明細>(this.attach_撿物任務明細), new Action<撿物任務明細>(this.detach_撿物任務明細));
			OnCreated();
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
					this.On任務明細idChanging(value);
					this.SendPropertyChanging();
					this._任務明細id = value;
					this.SendPropertyChanged("任務明細id");
					this.On任務明細idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_明細名稱", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string 明細名稱
		{
			get
			{
				return this._明細名稱;
			}
			set
			{
				if ((this._明細名稱 != value))
				{
					this.On明細名稱Changing(value);
					this.SendPropertyChanging();
					this._明細名稱 = value;
					this.SendPropertyChanged("明細名稱");
					this.On明細名稱Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_類別", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string 類別
		{
			get
			{
				return this._類別;
			}
			set
			{
				if ((this._類別 != value))
				{
					this.On類別Changing(value);
					this.SendPropertyChanging();
					this._類別 = value;
					this.SendPropertyChanged("類別");
					this.On類別Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_明細說明", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string 明細說明
		{
			get
			{
				return this._明細說明;
			}
			set
			{
				if ((this._明細說明 != value))
				{
					this.On明細說明Changing(value);
					this.SendPropertyChanging();
					this._明細說明 = value;
					this.SendPropertyChanged("明細說明");
					this.On明細說明Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務明細_任務流程", Storage="_任務流程", ThisKey="任務明細id", OtherKey="任務明細id")]
		public EntitySet<任務流程> 任務流程
		{
			get
			{
				return this._任務流程;
			}
			set
			{
				this._任務流程.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務明細_跑點任務明細", Storage="_跑點任務明細", ThisKey="任務明細id", OtherKey="任務明細id", IsUnique=true, IsForeignKey=false)]
		public 跑點任務明細 跑點任務明細
		{
			get
			{
				return this._跑點任務明細.Entity;
			}
			set
			{
				跑點任務明細 previousValue = this._跑點任務明細.Entity;
				if (((previousValue != value) 
							|| (this._跑點任務明細.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._跑點任務明細.Entity = null;
						previousValue.任務明細 = null;
					}
					this._跑點任務明細.Entity = value;
					if ((value != null))
					{
						value.任務明細 = this;
					}
					this.SendPropertyChanged("跑點任務明細");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務明細_撿物任務明細", Storage="_撿物任務明細", ThisKey="任務明細id", OtherKey="任務明細id")]
		public EntitySet<撿物任務明細> 撿物任務明細
		{
			get
			{
				return this._撿物任務明細;
			}
			set
			{
				this._撿物任務明細.Assign(value);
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
		
		private void attach_任務流程(任務流程 entity)
		{
			this.SendPropertyChanging();
			entity.任務明細 = this;
		}
		
		private void detach_任務流程(任務流程 entity)
		{
			this.SendPropertyChanging();
			entity.任務明細 = null;
		}
		
		private void attach_撿物任務明細(撿物任務明細 entity)
		{
			this.SendPropertyChanging();
			entity.任務明細 = this;
		}
		
		private void detach_撿物任務明細(撿物任務明細 entity)
		{
			this.SendPropertyChanging();
			entity.任務明細 = null;
		}
	}
}
#pragma warning restore 1591
