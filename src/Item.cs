/*
 * Maps rows of dbo.Items for LINQ to SQL: a generated Id, an Active flag, a CatalogNo and an
 * optional Price. A setter raises PropertyChanging, stores the value, then raises PropertyChanged,
 * and does so only when the new value differs from the stored one.
 */
#pragma warning disable 1591

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Items")]
public class Item : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private int _Id;
	
	private bool _Active;
	
	private string _CatalogNo;
	
	private System.Nullable<decimal> _Price;

    #region Ctor
    public Item()
	{
	}
    #endregion

	/// <summary>
	/// The database assigns Id on insert (IDENTITY), and AutoSync.OnInsert makes LINQ to SQL copy
	/// that value back into _Id after SubmitChanges.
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
	
	/// <summary>
	/// Bit NOT NULL holds no null, so a new Item is stored with Active false unless it is set, as
	/// bool defaults to false.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit NOT NULL")]
	public bool Active
	{
		get
		{
			return this._Active;
		}
		set
		{
			if ((this._Active != value))
			{
				this.SendPropertyChanging();
				this._Active = value;
				this.SendPropertyChanged("Active");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CatalogNo", DbType="NVarChar(50)")]
	public string CatalogNo
	{
		get
		{
			return this._CatalogNo;
		}
		set
		{
			if ((this._CatalogNo != value))
			{
				this.SendPropertyChanging();
				this._CatalogNo = value;
				this.SendPropertyChanged("CatalogNo");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money")]
	public System.Nullable<decimal> Price
	{
		get
		{
			return this._Price;
		}
		set
		{
			// This is a Nullable comparison: null against null counts as equal and raises nothing,
			// while null to 0m counts as a change and raises both events.
			if ((this._Price != value))
			{
				this.SendPropertyChanging();
				this._Price = value;
				this.SendPropertyChanged("Price");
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
#pragma warning restore 1591
