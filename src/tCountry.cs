/*
 * Maps rows of dbo.tCountries to a LINQ to SQL entity that reports its own edits. Each setter does
 * nothing when the value is unchanged. Otherwise it raises PropertyChanging before storing the
 * value and PropertyChanged with the property name afterwards, and change tracking relies on that
 * order.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tCountries")]
public class tCountry : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	/// <summary>
	/// One shared args instance with an empty name is reused for every PropertyChanging, because
	/// the event here never says which property is about to change.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private int _CNT_ID;
	
	private string _CNT_Name;
	
	private string _CNT_Code;
	
	private System.Nullable<int> _CNT_CurrencyTypeID;
	
	private string _LANG_COUNTRY;
	
	private string _CNT_Name2;

    public tCountry()
    {
    }
    
	/// <summary>
	/// The database identity column generates the key, and AutoSync.OnInsert copies the new value
	/// back into this object after an insert.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNT_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
	public int CNT_ID
	{
		get
		{
			return this._CNT_ID;
		}
		set
		{
			if ((this._CNT_ID != value))
			{
				
                this.SendPropertyChanging();
				this._CNT_ID = value;
                this.SendPropertyChanged("CNT_ID");
			}
		}
	}
	
	/// <summary>
	/// CanBeNull=false marks the column as non-nullable for LINQ to SQL, but the setter itself
	/// still accepts null.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNT_Name", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
	public string CNT_Name
	{
		get
		{
			return this._CNT_Name;
		}
		set
		{
			if ((this._CNT_Name != value))
			{
				
                this.SendPropertyChanging();
				this._CNT_Name = value;
                this.SendPropertyChanged("CNT_Name");
			}
		}
	}

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNT_Code", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
	public string CNT_Code
	{
		get
		{
			return this._CNT_Code;
		}
		set
		{
			if ((this._CNT_Code != value))
			{
				
                this.SendPropertyChanging();
				this._CNT_Code = value;
                this.SendPropertyChanged("CNT_Code");
			}
		}
	}
	
	/// <summary>
	/// Nullable, so a database NULL maps to null rather than 0.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNT_CurrencyTypeID", DbType="Int")]
	public System.Nullable<int> CNT_CurrencyTypeID
	{
		get
		{
			return this._CNT_CurrencyTypeID;
		}
		set
		{
			// Comparison on int? is lifted. Null and 5 count as different, and null and null count
			// as equal, so clearing a value that is already null raises no events.
			if ((this._CNT_CurrencyTypeID != value))
			{
				
                this.SendPropertyChanging();
				this._CNT_CurrencyTypeID = value;
                this.SendPropertyChanged("CNT_CurrencyTypeID");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LANG_COUNTRY", DbType="VarChar(10)")]
	public string LANG_COUNTRY
	{
		get
		{
			return this._LANG_COUNTRY;
		}
		set
		{
			if ((this._LANG_COUNTRY != value))
			{
				
                this.SendPropertyChanging();
				this._LANG_COUNTRY = value;
                this.SendPropertyChanged("LANG_COUNTRY");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNT_Name2", DbType="NVarChar(50)")]
	public string CNT_Name2
	{
		get
		{
			return this._CNT_Name2;
		}
		set
		{
			if ((this._CNT_Name2 != value))
			{
				
                this.SendPropertyChanging();
				this._CNT_Name2 = value;
                this.SendPropertyChanged("CNT_Name2");
			}
		}
	}
	
	public event PropertyChangingEventHandler PropertyChanging;
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	protected virtual void SendPropertyChanging()
	{
		// Skips raising the event when nobody has subscribed, which avoids calling a null
		// delegate.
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
