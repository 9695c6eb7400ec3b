/*
 * Maps rows of the dbo.Categories table to objects for LINQ to SQL. There is one property per
 * column, and each ColumnAttribute's Storage names the private field behind it. Each setter
 * compares the new value with the stored one. Only when they differ does it raise PropertyChanging
 * before the write and PropertyChanged after it, so change tracking sees the old value before it
 * is replaced. Instances are reached through the Categories table of the market data context.
 */
#pragma warning disable 1591

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Categories")]
public class Category : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	/// <summary>
	/// One shared instance with an empty property name is passed for every PropertyChanging event.
	/// Listeners learn that some property is about to change but not which one, and no new
	/// arguments object is allocated per set.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private int _Id;
	
	/// <summary>
	/// Nullable to match the nullable Int column. Setting null again when the field is already null
	/// raises no events, because two null Nullable&lt;int&gt; values compare as equal in the
	/// setter's check.
	/// </summary>
	private System.Nullable<int> _ParentId;
	
	private string _Category1;
	
	private System.Nullable<int> _Sort;
	
	private string _ImgUrl;
	
	private string _OverUrl;
	
	private string _Color;
	
	private string _IconUrl;

    #region Ctor
    public Category()
	{
	}
    #endregion

	/// <summary>
	/// The database fills Id as an IDENTITY value on insert. AutoSync.OnInsert copies the generated
	/// value back into _Id after the row is submitted, so a new Category has its key only after
	/// that.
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
			// The equality check stops a same-value assignment from raising events, so the entity
			// is not reported as changed when nothing differs.
			if ((this._Id != value))
			{
				this.SendPropertyChanging();
				this._Id = value;
				this.SendPropertyChanged("Id");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentId", DbType="Int")]
	public System.Nullable<int> ParentId
	{
		get
		{
			return this._ParentId;
		}
		set
		{
			if ((this._ParentId != value))
			{
				this.SendPropertyChanging();
				this._ParentId = value;
				this.SendPropertyChanged("ParentId");
			}
		}
	}
	
	/// <summary>
	/// The member cannot be called Category because C# forbids a member named like its enclosing
	/// class. Name="Category" in the attribute maps Category1 back to the real column.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Category", Storage="_Category1", DbType="NVarChar(50)")]
	public string Category1
	{
		get
		{
			return this._Category1;
		}
		set
		{
			if ((this._Category1 != value))
			{
				this.SendPropertyChanging();
				this._Category1 = value;
				this.SendPropertyChanged("Category1");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sort", DbType="Int")]
	public System.Nullable<int> Sort
	{
		get
		{
			return this._Sort;
		}
		set
		{
			if ((this._Sort != value))
			{
				this.SendPropertyChanging();
				this._Sort = value;
				this.SendPropertyChanged("Sort");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImgUrl", DbType="VarChar(255)")]
	public string ImgUrl
	{
		get
		{
			return this._ImgUrl;
		}
		set
		{
			if ((this._ImgUrl != value))
			{
				this.SendPropertyChanging();
				this._ImgUrl = value;
				this.SendPropertyChanged("ImgUrl");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OverUrl", DbType="VarChar(255)")]
	public string OverUrl
	{
		get
		{
			return this._OverUrl;
		}
		set
		{
			if ((this._OverUrl != value))
			{
				this.SendPropertyChanging();
				this._OverUrl = value;
				this.SendPropertyChanged("OverUrl");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color", DbType="VarChar(10)")]
	public string Color
	{
		get
		{
			return this._Color;
		}
		set
		{
			if ((this._Color != value))
			{
				this.SendPropertyChanging();
				this._Color = value;
				this.SendPropertyChanged("Color");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IconUrl", DbType="VarChar(255)")]
	public string IconUrl
	{
		get
		{
			return this._IconUrl;
		}
		set
		{
			if ((this._IconUrl != value))
			{
				this.SendPropertyChanging();
				this._IconUrl = value;
				this.SendPropertyChanged("IconUrl");
			}
		}
	}
	
	public event PropertyChangingEventHandler PropertyChanging;
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// Called before the field is overwritten, so subscribers can still read the old value. It is
	/// virtual so a derived type can change or extend the notification.
	/// </summary>
	protected virtual void SendPropertyChanging()
	{
		if ((this.PropertyChanging != null))
		{
			this.PropertyChanging(this, emptyChangingEventArgs);
		}
	}
	
	/// <summary>
	/// Unlike the changing event, this builds new arguments on each call, carrying the name of the
	/// property that was just written.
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
