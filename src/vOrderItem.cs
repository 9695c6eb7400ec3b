/*
 * Maps dbo.vOrderItems for LINQ to SQL as a row type that is only read: PurchId, CatalogNo,
 * Quintity and Price, all nullable. It has no key and no change events, and its setters only store
 * a value that differs from the current one.
 */
#pragma warning disable 1591

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

/// <summary>
/// The order-lines view: each PurchasingItems row joined to its item in Items.
/// </summary>
[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vOrderItems")]
public class vOrderItem
{
	
	private System.Nullable<int> _PurchId;
	
	private string _CatalogNo;
	
	private System.Nullable<int> _Quintity;
	
	private System.Nullable<decimal> _Price;
	
	public vOrderItem()
	{
	}
	
	/// <summary>
	/// No column is marked IsPrimaryKey, so LINQ to SQL refuses inserts, updates and deletes of
	/// this type through a DataContext.
	/// </summary>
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
				this._PurchId = value;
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
				this._CatalogNo = value;
			}
		}
	}
	
	/// <summary>
	/// Quintity is nullable, so a row may carry no quantity, and a reader needs HasValue or a
	/// default before using it.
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
				this._Quintity = value;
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
			if ((this._Price != value))
			{
				this._Price = value;
			}
		}
	}
}
#pragma warning restore 1591
