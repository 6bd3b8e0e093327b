namespace GOGServer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.地圖物件")]
	public class 地圖物件 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _地圖物件id;

		private string _名稱;

		private int _X;

		private int _Y;

		private int _Width;

		private int _Height;

		private string _類別;

		private double _經度;

		private double _緯度;

		private EntityRef<一般地點> _一般地點;

		private EntityRef<任務地圖物件> _任務地圖物件;

		private EntityRef<地圖物件圖片> _地圖物件圖片;

		private EntitySet<玩家任務地圖物件> _玩家任務地圖物件;

		private EntitySet<跑點任務明細> _跑點任務明細;

		public 地圖物件()
		{
			this._一般地點 = default(EntityRef<一般地點>);
			this._任務地圖物件 = default(EntityRef<任務地圖物件>);
			this._地圖物件圖片 = default(EntityRef<地圖物件圖片>);
			this._玩家任務地圖物件 = new EntitySet<玩家任務地圖物件>(new Action<玩家任務地圖物件>(this.attach_玩家任務地圖物件), new Action<玩家任務地圖物件>(this.detach_玩家任務地圖物件));
			this._跑點任務明細 = new EntitySet<跑點任務明細>(new Action<跑點任務明細>(this.attach_跑點任務明細), new Action<跑點任務明細>(this.detach_跑點任務明細));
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_X", DbType="Int NOT NULL")]
		public int X
		{
			get
			{
				return this._X;
			}
			set
			{
				if ((this._X != value))
				{
					this.SendPropertyChanging();
					this._X = value;
					this.SendPropertyChanged("X");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y", DbType="Int NOT NULL")]
		public int Y
		{
			get
			{
				return this._Y;
			}
			set
			{
				if ((this._Y != value))
				{
					this.SendPropertyChanging();
					this._Y = value;
					this.SendPropertyChanged("Y");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Width", DbType="Int NOT NULL")]
		public int Width
		{
			get
			{
				return this._Width;
			}
			set
			{
				if ((this._Width != value))
				{
					this.SendPropertyChanging();
					this._Width = value;
					this.SendPropertyChanged("Width");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Height", DbType="Int NOT NULL")]
		public int Height
		{
			get
			{
				return this._Height;
			}
			set
			{
				if ((this._Height != value))
				{
					this.SendPropertyChanging();
					this._Height = value;
					this.SendPropertyChanged("Height");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_類別", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._類別 = value;
					this.SendPropertyChanged("類別");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_經度", DbType="Float NOT NULL")]
		public double 經度
		{
			get
			{
				return this._經度;
			}
			set
			{
				if ((this._經度 != value))
				{
					this.SendPropertyChanging();
					this._經度 = value;
					this.SendPropertyChanged("經度");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_緯度", DbType="Float NOT NULL")]
		public double 緯度
		{
			get
			{
				return this._緯度;
			}
			set
			{
				if ((this._緯度 != value))
				{
					this.SendPropertyChanging();
					this._緯度 = value;
					this.SendPropertyChanged("緯度");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="地圖物件_一般地點", Storage="_一般地點", ThisKey="地圖物件id", OtherKey="地圖物件id", IsUnique=true, IsForeignKey=false)]
		public 一般地點 一般地點
		{
			get
			{
				return this._一般地點.Entity;
			}
			set
			{
				一般地點 previousValue = this._一般地點.Entity;
				if (((previousValue != value) 
							|| (this._一般地點.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._一般地點.Entity = null;
						previousValue.地圖物件 = null;
					}
					this._一般地點.Entity = value;
					if ((value != null))
					{
						value.地圖物件 = this;
					}
					this.SendPropertyChanged("一般地點");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="地圖物件_任務地圖物件", Storage="_任務地圖物件", ThisKey="地圖物件id", OtherKey="地圖物件id", IsUnique=true, IsForeignKey=false)]
		public 任務地圖物件 任務地圖物件
		{
			get
			{
				return this._任務地圖物件.Entity;
			}
			set
			{
				任務地圖物件 previousValue = this._任務地圖物件.Entity;
				if (((previousValue != value) 
							|| (this._任務地圖物件.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._任務地圖物件.Entity = null;
						previousValue.地圖物件 = null;
					}
					this._任務地圖物件.Entity = value;
					if ((value != null))
					{
						value.地圖物件 = this;
					}
					this.SendPropertyChanged("任務地圖物件");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="地圖物件_地圖物件圖片", Storage="_地圖物件圖片", ThisKey="地圖物件id", OtherKey="地圖物件id", IsUnique=true, IsForeignKey=false)]
		public 地圖物件圖片 地圖物件圖片
		{
			get
			{
				return this._地圖物件圖片.Entity;
			}
			set
			{
				地圖物件圖片 previousValue = this._地圖物件圖片.Entity;
				if (((previousValue != value) 
							|| (this._地圖物件圖片.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._地圖物件圖片.Entity = null;
						previousValue.地圖物件 = null;
					}
					this._地圖物件圖片.Entity = value;
					if ((value != null))
					{
						value.地圖物件 = this;
					}
					this.SendPropertyChanged("地圖物件圖片");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="地圖物件_玩家任務地圖物件", Storage="_玩家任務地圖物件", ThisKey="地圖物件id", OtherKey="地圖物件id")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="地圖物件_跑點任務明細", Storage="_跑點任務明細", ThisKey="地圖物件id", OtherKey="地圖物件id")]
		public EntitySet<跑點任務明細> 跑點任務明細
		{
			get
			{
				return this._跑點任務明細;
			}
			set
			{
				this._跑點任務明細.Assign(value);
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
			entity.地圖物件 = this;
		}
		
		private void detach_玩家任務地圖物件(玩家任務地圖物件 entity)
		{
			this.SendPropertyChanging();
			entity.地圖物件 = null;
		}

		private void attach_跑點任務明細(跑點任務明細 entity)
		{
			this.SendPropertyChanging();
			entity.地圖物件 = this;
		}
		
		private void detach_跑點任務明細(跑點任務明細 entity)
		{
			this.SendPropertyChanging();
			entity.地圖物件 = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.地圖物件圖片")]
	public class 地圖物件圖片 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _地圖物件id;

		private System.Guid _圖片id;

		private EntityRef<地圖物件> _地圖物件;

		private EntityRef<圖片清單> _圖片清單;

		public 地圖物件圖片()
		{
			this._地圖物件 = default(EntityRef<地圖物件>);
			this._圖片清單 = default(EntityRef<圖片清單>);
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
					this.SendPropertyChanging();
					this._地圖物件id = value;
					this.SendPropertyChanged("地圖物件id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_圖片id", DbType="UniqueIdentifier NOT NULL")]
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
					if (this._圖片清單.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._圖片id = value;
					this.SendPropertyChanged("圖片id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="地圖物件_地圖物件圖片", Storage="_地圖物件", ThisKey="地圖物件id", OtherKey="地圖物件id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.地圖物件圖片 = null;
					}
					this._地圖物件.Entity = value;
					if ((value != null))
					{
						value.地圖物件圖片 = this;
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="圖片清單_地圖物件圖片", Storage="_圖片清單", ThisKey="圖片id", OtherKey="圖片id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public 圖片清單 圖片清單
		{
			get
			{
				return this._圖片清單.Entity;
			}
			set
			{
				圖片清單 previousValue = this._圖片清單.Entity;
				if (((previousValue != value) 
							|| (this._圖片清單.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._圖片清單.Entity = null;
						previousValue.地圖物件圖片.Remove(this);
					}
					this._圖片清單.Entity = value;
					if ((value != null))
					{
						value.地圖物件圖片.Add(this);
						this._圖片id = value.圖片id;
					}
					else
					{
						this._圖片id = default(System.Guid);
					}
					this.SendPropertyChanged("圖片清單");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.完成任務")]
	public class 完成任務 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _完成任務id;

		private System.Guid _任務id;

		private System.Guid _玩家id;

		private System.DateTime _完成時間;

		private EntityRef<任務清單> _任務清單;

		public 完成任務()
		{
			this._任務清單 = default(EntityRef<任務清單>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_完成任務id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 完成任務id
		{
			get
			{
				return this._完成任務id;
			}
			set
			{
				if ((this._完成任務id != value))
				{
					this.SendPropertyChanging();
					this._完成任務id = value;
					this.SendPropertyChanged("完成任務id");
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
					this.SendPropertyChanging();
					this._玩家id = value;
					this.SendPropertyChanged("玩家id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_完成時間", DbType="DateTime NOT NULL")]
		public System.DateTime 完成時間
		{
			get
			{
				return this._完成時間;
			}
			set
			{
				if ((this._完成時間 != value))
				{
					this.SendPropertyChanging();
					this._完成時間 = value;
					this.SendPropertyChanged("完成時間");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_完成任務", Storage="_任務清單", ThisKey="任務id", OtherKey="任務id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.完成任務.Remove(this);
					}
					this._任務清單.Entity = value;
					if ((value != null))
					{
						value.完成任務.Add(this);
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.玩家任務地圖物件")]
	public class 玩家任務地圖物件 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _執行任務id;

		private System.Guid _地圖物件id;

		private EntityRef<地圖物件> _地圖物件;

		private EntityRef<執行任務> _執行任務;

		public 玩家任務地圖物件()
		{
			this._地圖物件 = default(EntityRef<地圖物件>);
			this._執行任務 = default(EntityRef<執行任務>);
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
					if (this._執行任務.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._執行任務id = value;
					this.SendPropertyChanged("執行任務id");
				}
			}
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
					this.SendPropertyChanging();
					this._地圖物件id = value;
					this.SendPropertyChanged("地圖物件id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="地圖物件_玩家任務地圖物件", Storage="_地圖物件", ThisKey="地圖物件id", OtherKey="地圖物件id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.玩家任務地圖物件.Remove(this);
					}
					this._地圖物件.Entity = value;
					if ((value != null))
					{
						value.玩家任務地圖物件.Add(this);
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="執行任務_玩家任務地圖物件", Storage="_執行任務", ThisKey="執行任務id", OtherKey="執行任務id", IsForeignKey=true)]
		public 執行任務 執行任務
		{
			get
			{
				return this._執行任務.Entity;
			}
			set
			{
				執行任務 previousValue = this._執行任務.Entity;
				if (((previousValue != value) 
							|| (this._執行任務.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._執行任務.Entity = null;
						previousValue.玩家任務地圖物件.Remove(this);
					}
					this._執行任務.Entity = value;
					if ((value != null))
					{
						value.玩家任務地圖物件.Add(this);
						this._執行任務id = value.執行任務id;
					}
					else
					{
						this._執行任務id = default(System.Guid);
					}
					this.SendPropertyChanged("執行任務");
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
