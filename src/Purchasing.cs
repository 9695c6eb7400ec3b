/*
 * Maps rows of dbo.Purchasings for LINQ to SQL: an Id that the code must supply, an optional
 * MemberID and an optional PurcasheDate. mOrder carries one of these as its Cart. As in the other
 * mapped tables, a setter given a new value raises PropertyChanging, stores it, and raises
 * PropertyChanged.
 */
#pragma warning disable 1591

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Purchasings")]
public class Purchasing : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private int _Id;
	
	private System.Nullable<int> _MemberID;
	
	private System.Nullable<System.DateTime> _PurcasheDate;

    #region Ctor
    public Purchasing()
	{
	}
    #endregion

	/// <summary>
	/// Unlike the other tables' keys, Id is neither IDENTITY nor IsDbGenerated. An insert writes
	/// whatever Id holds, which is 0 if it was never set, so two such new rows would clash on the
	/// key.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
	/// A null stores SQL NULL. Only a change between two values, or to or from null, raises the
	/// events.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberID", DbType="Int")]
	public System.Nullable<int> MemberID
	{
		get
		{
			return this._MemberID;
		}
		set
		{
			if ((this._MemberID != value))
			{
				this.SendPropertyChanging();
				this._MemberID = value;
				this.SendPropertyChanged("MemberID");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurcasheDate", DbType="DateTime")]
	public System.Nullable<System.DateTime> PurcasheDate
	{
		get
		{
			return this._PurcasheDate;
		}
		set
		{
			if ((this._PurcasheDate != value))
			{
				this.SendPropertyChanging();
				this._PurcasheDate = value;
				this.SendPropertyChanged("PurcasheDate");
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
