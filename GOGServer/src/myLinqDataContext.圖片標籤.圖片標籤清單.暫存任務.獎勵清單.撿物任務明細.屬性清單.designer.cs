#pragma warning disable 1591

namespace GOGServer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.圖片標籤")]
	public partial class 圖片標籤 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _標籤名稱;
		
		private System.Guid _圖片id;
		
		private EntityRef<圖片清單> _圖片清單;
		
		private EntityRef<圖片標籤清單> _圖片標籤清單;
		
		#region 可延伸性方法定義
    partial void OnCreated();
    partial void On標籤名稱Changing(string value);
    partial void On標籤名稱Changed();
    partial void On圖片idChanging(System.Guid value);
    partial void On圖片idChanged();
    #endregion
		
		public 圖片標籤()
		{
			this._圖片清單 = default(EntityRef<圖片清單>);
			this._圖片標籤清單 = default(EntityRef<圖片標籤清單>);
			this.OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_標籤名稱", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string 標籤名稱
		{
			get
			{
				return this._標籤名稱;
			}
			set
			{
				if ((this._標籤名稱 != value))
				{
					if (this._圖片標籤清單.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.On標籤名稱Changing(value);
					this.SendPropertyChanging();
					this._標籤名稱 = value;
					this.SendPropertyChanged("標籤名稱");
					this.On標籤名稱Changed();
				}
			}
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
					if (this._圖片清單.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.On圖片idChanging(value);
					this.SendPropertyChanging();
					this._圖片id = value;
					this.SendPropertyChanged("圖片id");
					this.On圖片idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="圖片清單_圖片標籤", Storage="_圖片清單", ThisKey="圖片id", OtherKey="圖片id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.圖片標籤.Remove(this);
					}
					this._圖片清單.Entity = value;
					if ((value != null))
					{
						value.圖片標籤.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="圖片標籤清單_圖片標籤", Storage="_圖片標籤清單", ThisKey="標籤名稱", OtherKey="標籤名稱", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public 圖片標籤清單 圖片標籤清單
		{
			get
			{
				return this._圖片標籤清單.Entity;
			}
			set
			{
				圖片標籤清單 previousValue = this._圖片標籤清單.Entity;
				if (((previousValue != value) 
							|| (this._圖片標籤清單.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._圖片標籤清單.Entity = null;
						previousValue.圖片標籤.Remove(this);
					}
					this._圖片標籤清單.Entity = value;
					if ((value != null))
					{
						value.圖片標籤.Add(this);
						this._標籤名稱 = value.標籤名稱;
					}
					else
					{
						this._標籤名稱 = default(string);
					}
					this.SendPropertyChanged("圖片標籤清單");
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.圖片標籤清單")]
	public partial class 圖片標籤清單 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _標籤名稱;
		
		private EntitySet<圖片標籤> _圖片標籤;
		
		#region 可延伸性方法定義
    partial void OnCreated();
    partial void On標籤名稱Changing(string value);
    partial void On標籤名稱Changed();
    #endregion
		
		public 圖片標籤清單()
		{
			this._圖片標籤 = new EntitySet<圖片標籤>(new Action<圖片標籤>(this.attach_圖片標籤), new Action<圖片標籤>(this.detach_圖片標籤));
			this.OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_標籤名稱", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string 標籤名稱
		{
			get
			{
				return this._標籤名稱;
			}
			set
			{
				if ((this._標籤名稱 != value))
				{
					this.On標籤名稱Changing(value);
					this.SendPropertyChanging();
					this._標籤名稱 = value;
					this.SendPropertyChanged("標籤名稱");
					this.On標籤名稱Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="圖片標籤清單_圖片標籤", Storage="_圖片標籤", ThisKey="標籤名稱", OtherKey="標籤名稱")]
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
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_圖片標籤(圖片標籤 entity)
		{
			this.SendPropertyChanging();
			entity.圖片標籤清單 = this;
		}
		
		private void detach_圖片標籤(圖片標籤 entity)
		{
			this.SendPropertyChanging();
			entity.圖片標籤清單 = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.暫存任務")]
	public partial class 暫存任務 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _任務id;
		
		private System.DateTime _更新日期;
		
		private EntityRef<任務清單> _任務清單;
		
		#region 可延伸性方法定義
    partial void OnCreated();
    partial void On任務idChanging(System.Guid value);
    partial void On任務idChanged();
    partial void On更新日期Changing(System.DateTime value);
    partial void On更新日期Changed();
    #endregion
		
		public 暫存任務()
		{
			this._任務清單 = default(EntityRef<任務清單>);
			this.OnCreated();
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
					this.On任務idChanging(value);
					this.SendPropertyChanging();
					this._任務id = value;
					this.SendPropertyChanged("任務id");
					this.On任務idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_更新日期", DbType="DateTime NOT NULL")]
		public System.DateTime 更新日期
		{
			get
			{
				return this._更新日期;
			}
			set
			{
				if ((this._更新日期 != value))
				{
					this.On更新日期Changing(value);
					this.SendPropertyChanging();
					this._更新日期 = value;
					this.SendPropertyChanged("更新日期");
					this.On更新日期Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_暫存任務", Storage="_任務清單", ThisKey="任務id", OtherKey="任務id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.暫存任務 = null;
					}
					this._任務清單.Entity = value;
					if ((value != null))
					{
						value.暫存任務 = this;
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
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.獎勵清單")]
	public partial class 獎勵清單 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _獎勵id;
		
		private string _類別;
		
		private string _獎勵名稱;
		
		private EntityRef<屬性獎勵> _屬性獎勵;
		
		private EntitySet<玩家獎勵> _玩家獎勵;
		
		private EntityRef<金幣獎勵> _金幣獎勵;
		
		private EntitySet<發布者獎勵> _發布者獎勵;
		
		#region 可延伸性方法定義
    partial void OnCreated();
    partial void On獎勵idChanging(System.Guid value);
    partial void On獎勵idChanged();
    partial void On類別Changing(string value);
    partial void On類別Changed();
    partial void On獎勵名稱Changing(string value);
    partial void On獎勵名稱Changed();
    #endregion
		
		public 獎勵清單()
		{
			this._屬性獎勵 = default(EntityRef<屬性獎勵>);
			this._玩家獎勵 = new EntitySet<玩家獎勵>(new Action<玩家獎勵>(this.attach_玩家獎勵), new Action<玩家獎勵>(this.detach_玩家獎勵));
			this._金幣獎勵 = default(EntityRef<金幣獎勵>);
			this._發布者獎勵 = new EntitySet<發布者獎勵>(new Action<發布者獎勵>(this.attach_發布者獎勵), new Action<發布者獎勵>(this.detach_發布者獎勵));
			this.OnCreated();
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
					this.On獎勵idChanging(value);
					this.SendPropertyChanging();
					this._獎勵id = value;
					this.SendPropertyChanged("獎勵id");
					this.On獎勵idChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_獎勵名稱", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string 獎勵名稱
		{
			get
			{
				return this._獎勵名稱;
			}
			set
			{
				if ((this._獎勵名稱 != value))
				{
					this.On獎勵名稱Changing(value);
					this.SendPropertyChanging();
					this._獎勵名稱 = value;
					this.SendPropertyChanged("獎勵名稱");
					this.On獎勵名稱Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="獎勵清單_屬性獎勵", Storage="_屬性獎勵", ThisKey="獎勵id", OtherKey="獎勵id", IsUnique=true, IsForeignKey=false)]
		public 屬性獎勵 屬性獎勵
		{
			get
			{
				return this._屬性獎勵.Entity;
			}
			set
			{
				屬性獎勵 previousValue = this._屬性獎勵.Entity;
				if (((previousValue != value) 
							|| (this._屬性獎勵.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._屬性獎勵.Entity = null;
						previousValue.獎勵清單 = null;
					}
					this._屬性獎勵.Entity = value;
					if ((value != null))
					{
						value.獎勵清單 = this;
					}
					this.SendPropertyChanged("屬性獎勵");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="獎勵清單_玩家獎勵", Storage="_玩家獎勵", ThisKey="獎勵id", OtherKey="獎勵id")]
		public EntitySet<玩家獎勵> 玩家獎勵
		{
			get
			{
				return this._玩家獎勵;
			}
			set
			{
				this._玩家獎勵.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="獎勵清單_金幣獎勵", Storage="_金幣獎勵", ThisKey="獎勵id", OtherKey="獎勵id", IsUnique=true, IsForeignKey=false)]
		public 金幣獎勵 金幣獎勵
		{
			get
			{
				return this._金幣獎勵.Entity;
			}
			set
			{
				金幣獎勵 previousValue = this._金幣獎勵.Entity;
				if (((previousValue != value) 
							|| (this._金幣獎勵.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._金幣獎勵.Entity = null;
						previousValue.獎勵清單 = null;
					}
					this._金幣獎勵.Entity = value;
					if ((value != null))
					{
						value.獎勵清單 = this;
					}
					this.SendPropertyChanged("金幣獎勵");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="獎勵清單_發布者獎勵", Storage="_發布者獎勵", ThisKey="獎勵id", OtherKey="獎勵id")]
		public EntitySet<發布者獎勵> 發布者獎勵
		{
			get
			{
				return this._發布者獎勵;
			}
			set
			{
				this._發布者獎勵.Assign(value);
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_玩家獎勵(玩家獎勵 entity)
		{
			this.SendPropertyChanging();
			entity.獎勵清單 = this;
		}
		
		private void detach_玩家獎勵(玩家獎勵 entity)
		{
			this.SendPropertyChanging();
			entity.獎勵清單 = null;
		}
		
		private void attach_發布者獎勵(發布者獎勵 entity)
		{
			this.SendPropertyChanging();
			entity.獎勵清單 = this;
		}
		
		private void detach_發布者獎勵(發布者獎勵 entity)
		{
			this.SendPropertyChanging();
			entity.獎勵清單 = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.撿物任務明細")]
	public partial class 撿物任務明細 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _任務明細id;
		
		private System.Guid _地圖物件id;
		
		private EntityRef<任務地圖物件> _任務地圖物件;
		
		private EntityRef<任務明細> _任務明細;
		
		#region 可延伸性方法定義
    partial void OnCreated();
    partial void On任務明細idChanging(System.Guid value);
    partial void On任務明細idChanged();
    partial void On地圖物件idChanging(System.Guid value);
    partial void On地圖物件idChanged();
    #endregion
		
		public 撿物任務明細()
		{
			this._任務地圖物件 = default(EntityRef<任務地圖物件>);
			this._任務明細 = default(EntityRef<任務明細>);
			this.OnCreated();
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
					this.On任務明細idChanging(value);
					this.SendPropertyChanging();
					this._任務明細id = value;
					this.SendPropertyChanged("任務明細id");
					this.On任務明細idChanged();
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
					if (this._任務地圖物件.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務地圖物件_撿物任務明細", Storage="_任務地圖物件", ThisKey="地圖物件id", OtherKey="地圖物件id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.撿物任務明細.Remove(this);
					}
					this._任務地圖物件.Entity = value;
					if ((value != null))
					{
						value.撿物任務明細.Add(this);
						this._地圖物件id = value.地圖物件id;
					}
					else
					{
						this._地圖物件id = default(System.Guid);
					}
					this.SendPropertyChanged("任務地圖物件");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務明細_撿物任務明細", Storage="_任務明細", ThisKey="任務明細id", OtherKey="任務明細id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.撿物任務明細.Remove(this);
					}
					this._任務明細.Entity = value;
					if ((value != null))
					{
						value.撿物任務明細.Add(this);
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
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.屬性清單")]
	public partial class 屬性清單 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _屬性種類;
		
		private EntitySet<玩家屬性> _玩家屬性;
		
		#region 可延伸性方法定義
    partial void OnCreated();
    partial void On屬性種類Changing(string value);
    partial void On屬性種類Changed();
    #endregion
		
		public 屬性清單()
		{
			this._玩家屬性 = new EntitySet<玩家屬性>(new Action<玩家屬性>(this.attach_玩家屬性), new Action<玩家屬性>(this.detach_玩家屬性));
			this.OnCreated();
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
					this.On屬性種類Changing(value);
					this.SendPropertyChanging();
					this._屬性種類 = value;
					this.SendPropertyChanged("屬性種類");
					this.On屬性種類Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="屬性清單_玩家屬性", Storage="_玩家屬性", ThisKey="屬性種類", OtherKey="屬性種類")]
		public EntitySet<玩家屬性> 玩家屬性
		{
			get
			{
				return this._玩家屬性;
			}
			set
			{
				this._玩家屬性.Assign(value);
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_玩家屬性(玩家屬性 entity)
		{
			this.SendPropertyChanging();
			entity.屬性清單 = this;
		}
		
		private void detach_玩家屬性(玩家屬性 entity)
		{
			this.SendPropertyChanging();
			entity.屬性清單 = null;
		}
	}
}
#pragma warning restore 1591
