/*
 * Maps rows of dbo.PurchasingItems to LINQ to SQL objects, each holding a purchase id, an item id,
 * a quantity and two nullable shipping flags. Each setter raises PropertyChanging, writes the
 * backing field named in its ColumnAttribute Storage, then raises PropertyChanged. When the value
 * is unchanged it skips all three steps. Rows are queried and inserted through the PurchasingItems
 * table of the market data context.
 */
#pragma warning disable 1591

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PurchasingItems")]
public class PurchasingItem : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	/// <summary>
	/// Shared by all instances for every PropertyChanging event. The empty name tells listeners
	/// only that some column is about to change.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private int _Id;
	
	private System.Nullable<int> _PurchId;
	
	private System.Nullable<int> _ItemId;
	
	private System.Nullable<int> _Quintity;
	
	/// <summary>
	/// Bit columns map to bool?, so each flag has three states: true, false and null. The two flags
	/// are stored independently, and nothing in this class ties one to the other.
	/// </summary>
	private System.Nullable<bool> _ShipRegular;
	
	private System.Nullable<bool> _ShipExpress;

    #region Ctor
    public PurchasingItem()
	{
	}
    #endregion

	/// <summary>
	/// Generated by the database as an IDENTITY value and synced back into _Id after insert, so a
	/// new item's Id is 0 until then.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
	public int Id
	{
		get
		{
			return this._Id;
		}
		set
		{
			if ((this._Id != value))
			{
				this.SendPropertyChanging();
				this._Id = value;
				this.SendPropertyChanged("Id");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchId", DbType="Int")]
	public System.Nullable<int> PurchId
	{
		get
		{
			return this._PurchId;
		}
		set
		{
			if ((this._PurchId != value))
			{
				this.SendPropertyChanging();
				this._PurchId = value;
				this.SendPropertyChanged("PurchId");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int")]
	public System.Nullable<int> ItemId
	{
		get
		{
			return this._ItemId;
		}
		set
		{
			if ((this._ItemId != value))
			{
				this.SendPropertyChanging();
				this._ItemId = value;
				this.SendPropertyChanged("ItemId");
			}
		}
	}
	
	/// <summary>
	/// With no Name in the attribute, LINQ to SQL uses the member name as the column name. Quintity
	/// must therefore keep this spelling to match the column.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quintity", DbType="Int")]
	public System.Nullable<int> Quintity
	{
		get
		{
			return this._Quintity;
		}
		set
		{
			if ((this._Quintity != value))
			{
				this.SendPropertyChanging();
				this._Quintity = value;
				this.SendPropertyChanged("Quintity");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipRegular", DbType="Bit")]
	public System.Nullable<bool> ShipRegular
	{
		get
		{
			return this._ShipRegular;
		}
		set
		{
			if ((this._ShipRegular != value))
			{
				this.SendPropertyChanging();
				this._ShipRegular = value;
				this.SendPropertyChanged("ShipRegular");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipExpress", DbType="Bit")]
	public System.Nullable<bool> ShipExpress
	{
		get
		{
			return this._ShipExpress;
		}
		set
		{
			if ((this._ShipExpress != value))
			{
				this.SendPropertyChanging();
				this._ShipExpress = value;
				this.SendPropertyChanged("ShipExpress");
			}
		}
	}
	
	public event PropertyChangingEventHandler PropertyChanging;
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// Runs before the backing field changes, so a listener can still capture the old value.
	/// </summary>
	protected virtual void SendPropertyChanging()
	{
		if ((this.PropertyChanging != null))
		{
			this.PropertyChanging(this, emptyChangingEventArgs);
		}
	}
	
	/// <summary>
	/// Builds fresh arguments carrying the changed property's name on each call.
	/// </summary>
	protected virtual void SendPropertyChanged(String propertyName)
	{
		if ((this.PropertyChanged != null))
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
#pragma warning restore 1591
