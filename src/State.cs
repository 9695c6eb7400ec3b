/*
 * Maps rows of dbo.States for LINQ to SQL, with a database-generated Id and a Name of up to 50
 * characters, laid out as Country is. Its setters skip unchanged values and otherwise raise
 * PropertyChanging before the write and PropertyChanged after it.
 */
#pragma warning disable 1591

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.States")]
public class State : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private int _Id;
	
	private string _Name;

    #region Ctor
    public State()
	{
	}
    #endregion

	/// <summary>
	/// Because Id is IsDbGenerated with AutoSync.OnInsert, an insert leaves Id to the database.
	/// LINQ to SQL then writes the new value into _Id, the Storage field, so this setter and its
	/// events are bypassed.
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50)")]
	public string Name
	{
		get
		{
			return this._Name;
		}
		set
		{
			if ((this._Name != value))
			{
				this.SendPropertyChanging();
				this._Name = value;
				this.SendPropertyChanged("Name");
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
