/*
 * Maps rows of dbo.Related for LINQ to SQL: a generated Id and two optional ints, ItemId and
 * RelatedId. No association attributes are declared, so the two ids are plain values, with no
 * navigation property and no check from this class that they name existing rows.
 */
#pragma warning disable 1591

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Related")]
public class Related : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	/// <summary>
	/// One static args object with an empty name is reused for every PropertyChanging event raised
	/// here.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private int _Id;
	
	private System.Nullable<int> _ItemId;
	
	private System.Nullable<int> _RelatedId;

    #region Ctor
    public Related()
	{
	}
    #endregion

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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int")]
	public System.Nullable<int> ItemId
	{
		get
		{
			return this._ItemId;
		}
		// Setting ItemId from 5 to 5 does nothing. Setting it from 5 to null raises
		// PropertyChanging, stores null, then raises PropertyChanged("ItemId").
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RelatedId", DbType="Int")]
	public System.Nullable<int> RelatedId
	{
		get
		{
			return this._RelatedId;
		}
		set
		{
			if ((this._RelatedId != value))
			{
				this.SendPropertyChanging();
				this._RelatedId = value;
				this.SendPropertyChanged("RelatedId");
			}
		}
	}
	
	public event PropertyChangingEventHandler PropertyChanging;
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// With no handler attached, the call does nothing.
	/// </summary>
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
