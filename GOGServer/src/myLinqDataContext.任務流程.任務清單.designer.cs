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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.任務流程")]
	public partial class 任務流程 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _任務流程id;
		
		private System.Guid _任務id;
		
		private System.Guid _任務明細id;
		
		private int _排序;

		private System.Nullable<System.Guid> _下件任務流程id;
		
		private EntitySet<任務流程> _任務流程2;
		
		private EntitySet<任務清單> _任務清單1;
		
		private EntityRef<任務明細> _任務明細;
		
		private EntityRef<任務流程> _任務流程1;
		
		private EntityRef<任務清單> _任務清單;

		#region 可延伸性方法定義
		partial void OnCreated();
		partial void On任務流程idChanging(System.Guid value);
		partial void On任務流程idChanged();
		partial void On任務idChanging(System.Guid value);
		partial void On任務idChanged();
		partial void On任務明細idChanging(System.Guid value);
		partial void On任務明細idChanged();
		partial void On排序Changing(int value);
		partial void On排序Changed();
		partial void On下件任務流程idChanging(System.Nullable<System.Guid> value);
		partial void On下件任務流程idChanged();
		#endregion

		public 任務流程()
		{
			this._任務流程2 = new EntitySet<任務流程>(new Action<任務流程>(this.attach_任務流程2), new Action<任務流程>(this.detach_任務流程2));
			this._任務清單1 = new EntitySet<任務清單>(new Action<任務清單>(this.attach_任務清單1), new Action<任務清單>(this.detach_任務清單1));
			this._任務明細 = default(EntityRef<任務明細>);
			this._任務流程1 = default(EntityRef<任務流程>);
			this._任務清單 = default(EntityRef<任務清單>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_任務流程id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid 任務流程id
		{
			get
			{
				return this._任務流程id;
			}
			set
			{
				if ((this._任務流程id != value))
				{
					this.On任務流程idChanging(value);
					this.SendPropertyChanging();
					this._任務流程id = value;
					this.SendPropertyChanged("任務流程id");
					this.On任務流程idChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_任務明細id", DbType="UniqueIdentifier NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_排序", DbType="Int NOT NULL")]
		public int 排序
		{
			get
			{
				return this._排序;
			}
			set
			{
				if ((this._排序 != value))
				{
					this.On排序Changing(value);
					this.SendPropertyChanging();
					this._排序 = value;
					this.SendPropertyChanged("排序");
					this.On排序Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_下件任務流程id", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> 下件任務流程id
		{
			get
			{
				return this._下件任務流程id;
			}
			set
			{
				if ((this._下件任務流程id != value))
				{
					if (this._任務流程1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.On下件任務流程idChanging(value);
					this.SendPropertyChanging();
					this._下件任務流程id = value;
					this.SendPropertyChanged("下件任務流程id");
					this.On下件任務流程idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務流程_任務流程", Storage="_任務流程2", ThisKey="任務流程id", OtherKey="下件任務流程id")]
		public EntitySet<任務流程> 任務流程2
		{
			get
			{
				return this._任務流程2;
			}
			set
			{
				this._任務流程2.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務流程_任務清單", Storage="_任務清單1", ThisKey="任務流程id", OtherKey="開始任務流程id")]
		public EntitySet<任務清單> 任務清單1
		{
			get
			{
				return this._任務清單1;
			}
			set
			{
				this._任務清單1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務明細_任務流程", Storage="_任務明細", ThisKey="任務明細id", OtherKey="任務明細id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.任務流程.Remove(this);
					}
					this._任務明細.Entity = value;
					if ((value != null))
					{
						value.任務流程.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務流程_任務流程", Storage="_任務流程1", ThisKey="下件任務流程id", OtherKey="任務流程id", IsForeignKey=true)]
		public 任務流程 任務流程1
		{
			get
			{
				return this._任務流程1.Entity;
			}
			set
			{
				任務流程 previousValue = this._任務流程1.Entity;
				if (((previousValue != value) 
							|| (this._任務流程1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._任務流程1.Entity = null;
						previousValue.任務流程2.Remove(this);
					}
					this._任務流程1.Entity = value;
					if ((value != null))
					{
						value.任務流程2.Add(this);
						this._下件任務流程id = value.任務流程id;
					}
					else
					{
						this._下件任務流程id = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("任務流程1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_任務流程", Storage="_任務清單", ThisKey="任務id", OtherKey="任務id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.任務流程.Remove(this);
					}
					this._任務清單.Entity = value;
					if ((value != null))
					{
						value.任務流程.Add(this);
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
		
		private void attach_任務流程2(任務流程 entity)
		{
			this.SendPropertyChanging();
			entity.任務流程1 = this;
		}
		
		private void detach_任務流程2(任務流程 entity)
		{
			this.SendPropertyChanging();
			entity.任務流程1 = null;
		}
		
		private void attach_任務清單1(任務清單 entity)
		{
			this.SendPropertyChanging();
			entity.任務流程1 = this;
		}
		
		private void detach_任務清單1(任務清單 entity)
		{
			this.SendPropertyChanging();
			entity.任務流程1 = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.任務清單")]
	public partial class 任務清單 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _任務id;
		
		private int _任務編號;

		private System.Nullable<System.Guid> _發布者id;
		
		private string _任務主旨;
		
		private string _任務說明;

		private System.Nullable<System.Guid> _開始任務流程id;

		private System.Nullable<System.Guid> _結束任務流程id;
		
		private EntitySet<失敗任務> _失敗任務;
		
		private EntitySet<任務流程> _任務流程;
		
		private EntitySet<完成任務> _完成任務;
		
		private EntitySet<玩家獎勵> _玩家獎勵;
		
		private EntitySet<執行任務> _執行任務;
		
		private EntityRef<發布任務> _發布任務;
		
		private EntitySet<發布者獎勵> _發布者獎勵;
		
		private EntityRef<暫存任務> _暫存任務;
		
		private EntityRef<任務流程> _任務流程1;
		
		private EntityRef<玩家資料> _玩家資料;

		#region 可延伸性方法定義
		partial void OnCreated();
		partial void On任務idChanging(System.Guid value);
		partial void On任務idChanged();
		partial void On任務編號Changing(int value);
		partial void On任務編號Changed();
		partial void On發布者idChanging(System.Nullable<System.Guid> value);
		partial void On發布者idChanged();
		partial void On任務主旨Changing(string value);
		partial void On任務主旨Changed();
		partial void On任務說明Changing(string value);
		partial void On任務說明Changed();
		partial void On開始任務流程idChanging(System.Nullable<System.Guid> value);
		partial void On開始任務流程idChanged();
		partial void On結束任務流程idChanging(System.Nullable<System.Guid> value);
		partial void On結束任務流程idChanged();
		#endregion

		public 任務清單()
		{
			this._失敗任務 = new EntitySet<失敗任務>(new Action<失敗任務>(this.attach_失敗任務), new Action<失敗任務>(this.detach_失敗任務));
			this._任務流程 = new EntitySet<任務流程>(new Action<任務流程>(this.attach_任務流程), new Action<任務流程>(this.detach_任務流程));
			this._完成任務 = new EntitySet<完成任務>(new Action<完成任務>(this.attach_完成任務), new Action<完成任務>(this.detach_完成任務));
			this._玩家獎勵 = new EntitySet<玩家獎勵>(new Action<玩家獎勵>(this.attach_玩家獎勵), new Action<玩家獎勵>(this.detach_玩家獎勵));
			this._執行任務 = new EntitySet<執行任務>(new Action<執行任務>(this.attach_執行任務), new Action<執行任務>(this.detach_執行任務));
			this._發布任務 = default(EntityRef<發布任務>);
			this._發布者獎勵 = new EntitySet<發布者獎勵>(new Action<發布者獎勵>(this.attach_發布者獎勵), new Action<發布者獎勵>(this.detach_發布者獎勵));
			this._暫存任務 = default(EntityRef<暫存任務>);
			this._任務流程1 = default(EntityRef<任務流程>);
			this._玩家資料 = default(EntityRef<玩家資料>);
			OnCreated();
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
					this.On任務idChanging(value);
					this.SendPropertyChanging();
					this._任務id = value;
					this.SendPropertyChanged("任務id");
					this.On任務idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_任務編號", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int 任務編號
		{
			get
			{
				return this._任務編號;
			}
			set
			{
				if ((this._任務編號 != value))
				{
					this.On任務編號Changing(value);
					this.SendPropertyChanging();
					this._任務編號 = value;
					this.SendPropertyChanged("任務編號");
					this.On任務編號Changed();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_發布者id", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> 發布者id
		{
			get
			{
				return this._發布者id;
			}
			set
			{
				if ((this._發布者id != value))
				{
					if (this._玩家資料.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.On發布者idChanging(value);
					this.SendPropertyChanging();
					this._發布者id = value;
					this.SendPropertyChanged("發布者id");
					this.On發布者idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_任務主旨", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string 任務主旨
		{
			get
			{
				return this._任務主旨;
			}
			set
			{
				if ((this._任務主旨 != value))
				{
					this.On任務主旨Changing(value);
					this.SendPropertyChanging();
					this._任務主旨 = value;
					this.SendPropertyChanged("任務主旨");
					this.On任務主旨Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_任務說明", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string 任務說明
		{
			get
			{
				return this._任務說明;
			}
			set
			{
				if ((this._任務說明 != value))
				{
					this.On任務說明Changing(value);
					this.SendPropertyChanging();
					this._任務說明 = value;
					this.SendPropertyChanged("任務說明");
					this.On任務說明Changed();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_開始任務流程id", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> 開始任務流程id
		{
			get
			{
				return this._開始任務流程id;
			}
			set
			{
				if ((this._開始任務流程id != value))
				{
					if (this._任務流程1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.On開始任務流程idChanging(value);
					this.SendPropertyChanging();
					this._開始任務流程id = value;
					this.SendPropertyChanged("開始任務流程id");
					this.On開始任務流程idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_結束任務流程id", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> 結束任務流程id
		{
			get
			{
				return this._結束任務流程id;
			}
			set
			{
				if ((this._結束任務流程id != value))
				{
					this.On結束任務流程idChanging(value);
					this.SendPropertyChanging();
					this._結束任務流程id = value;
					this.SendPropertyChanged("結束任務流程id");
					this.On結束任務流程idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_失敗任務", Storage="_失敗任務", ThisKey="任務id", OtherKey="任務id")]
		public EntitySet<失敗任務> 失敗任務
		{
			get
			{
				return this._失敗任務;
			}
			set
			{
				this._失敗任務.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_任務流程", Storage="_任務流程", ThisKey="任務id", OtherKey="任務id")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_完成任務", Storage="_完成任務", ThisKey="任務id", OtherKey="任務id")]
		public EntitySet<完成任務> 完成任務
		{
			get
			{
				return this._完成任務;
			}
			set
			{
				this._完成任務.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_玩家獎勵", Storage="_玩家獎勵", ThisKey="任務id", OtherKey="任務id")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_執行任務", Storage="_執行任務", ThisKey="任務id", OtherKey="任務id")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_發布任務", Storage="_發布任務", ThisKey="任務id", OtherKey="任務id", IsUnique=true, IsForeignKey=false)]
		public 發布任務 發布任務
		{
			get
			{
				return this._發布任務.Entity;
			}
			set
			{
				發布任務 previousValue = this._發布任務.Entity;
				if (((previousValue != value) 
							|| (this._發布任務.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._發布任務.Entity = null;
						previousValue.任務清單 = null;
					}
					this._發布任務.Entity = value;
					if ((value != null))
					{
						value.任務清單 = this;
					}
					this.SendPropertyChanged("發布任務");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_發布者獎勵", Storage="_發布者獎勵", ThisKey="任務id", OtherKey="任務id")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務清單_暫存任務", Storage="_暫存任務", ThisKey="任務id", OtherKey="任務id", IsUnique=true, IsForeignKey=false)]
		public 暫存任務 暫存任務
		{
			get
			{
				return this._暫存任務.Entity;
			}
			set
			{
				暫存任務 previousValue = this._暫存任務.Entity;
				if (((previousValue != value) 
							|| (this._暫存任務.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._暫存任務.Entity = null;
						previousValue.任務清單 = null;
					}
					this._暫存任務.Entity = value;
					if ((value != null))
					{
						value.任務清單 = this;
					}
					this.SendPropertyChanged("暫存任務");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="任務流程_任務清單", Storage="_任務流程1", ThisKey="開始任務流程id", OtherKey="任務流程id", IsForeignKey=true)]
		public 任務流程 任務流程1
		{
			get
			{
				return this._任務流程1.Entity;
			}
			set
			{
				任務流程 previousValue = this._任務流程1.Entity;
				if (((previousValue != value) 
							|| (this._任務流程1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._任務流程1.Entity = null;
						previousValue.任務清單1.Remove(this);
					}
					this._任務流程1.Entity = value;
					if ((value != null))
					{
						value.任務清單1.Add(this);
						this._開始任務流程id = value.任務流程id;
					}
					else
					{
						this._開始任務流程id = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("任務流程1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="玩家資料_任務清單", Storage="_玩家資料", ThisKey="發布者id", OtherKey="玩家id", IsForeignKey=true)]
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
						previousValue.任務清單.Remove(this);
					}
					this._玩家資料.Entity = value;
					if ((value != null))
					{
						value.任務清單.Add(this);
						this._發布者id = value.玩家id;
					}
					else
					{
						this._發布者id = default(Nullable<System.Guid>);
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
		
		private void attach_失敗任務(失敗任務 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = this;
		}
		
		private void detach_失敗任務(失敗任務 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = null;
		}
		
		private void attach_任務流程(任務流程 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = this;
		}
		
		private void detach_任務流程(任務流程 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = null;
		}
		
		private void attach_完成任務(完成任務 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = this;
		}
		
		private void detach_完成任務(完成任務 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = null;
		}
		
		private void attach_玩家獎勵(玩家獎勵 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = this;
		}
		
		private void detach_玩家獎勵(玩家獎勵 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = null;
		}
		
		private void attach_執行任務(執行任務 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = this;
		}
		
		private void detach_執行任務(執行任務 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = null;
		}
		
		private void attach_發布者獎勵(發布者獎勵 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = this;
		}
		
		private void detach_發布者獎勵(發布者獎勵 entity)
		{
			this.SendPropertyChanging();
			entity.任務清單 = null;
		}
	}
}
#pragma warning restore 1591
