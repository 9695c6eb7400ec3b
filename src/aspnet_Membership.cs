/*
 * Maps dbo.aspnet_Membership for LINQ to SQL with one column only, the Guid UserId that is its
 * key, so queries through this class read and compare nothing else.
 */
#pragma warning disable 1591

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.aspnet_Membership")]
public class aspnet_Membership : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private System.Guid _UserId;

    #region Ctor
    public aspnet_Membership()
	{
	}
    #endregion

	/// <summary>
	/// The key is not IsDbGenerated, so an insert writes the UserId held here, which the caller
	/// must set.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
	public System.Guid UserId
	{
		get
		{
			return this._UserId;
		}
		set
		{
			// Guid compares by value, so assigning an equal Guid raises no events.
			if ((this._UserId != value))
			{
				this.SendPropertyChanging();
				this._UserId = value;
				this.SendPropertyChanged("UserId");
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
