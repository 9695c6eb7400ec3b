/*
 * Maps rows of dbo.tMembers to a LINQ to SQL entity with change notification. Every mapped
 * property writes its private field only when the new value differs. It raises PropertyChanging
 * first and PropertyChanged with the property name afterwards, so a subscribing DataContext can
 * record the original values before the edit. Bit columns become bool?, Int columns int? and
 * DateTime becomes DateTime?, while the NVarChar columns become strings. Only member_id is
 * non-null and database generated.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tMembers")]
public class tMember : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	/// <summary>
	/// Shared by every PropertyChanging call; the empty name tells subscribers that something will
	/// change, not which property.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	/// <summary>
	/// Setters write these backing fields only after the changing event. LINQ to SQL reads and
	/// writes them directly through each column's Storage name.
	/// </summary>
	private int _member_id;
	
	/// <summary>
	/// A Bit column mapped as bool? has three states: true, false, and null for a missing value.
	/// </summary>
	private System.Nullable<bool> _is_active;
	
	private string _DESKCASE_APP_USER_HD;
	
	private System.Nullable<bool> _DESKCASE_APP_USER_ALLOW_CLOUD_MANAGE;
	
	private System.Nullable<bool> _DESKCASE_APP_ALLOWED;
	
	private System.Nullable<bool> _ECASE_APP_ALLOW;
	
	private System.Nullable<int> _ECASE_APP_LEVEL;
	
	private string _admin_level_param;
	
	private System.Nullable<int> _admin_level;
	
	private string _first_name;
	
	private string _last_name;
	
	private string _email;
	
	private string _password;
	
	private string _address;
	
	private string _country;
	
	private string _city;
	
	private string _state;
	
	private string _zip_code;
	
	private string _phone_home;
	
	private string _phone_office;
	
	private string _phone_mobile;
	
	private System.Nullable<bool> _receive_notifications;
	
	/// <summary>
	/// Maps a nullable DateTime column; null stands for no stored date.
	/// </summary>
	private System.Nullable<System.DateTime> _date;

    /// <summary>
    /// The parameterless constructor lets LINQ to SQL create instances when it materializes query
    /// results.
    /// </summary>
    public tMember()
    {
    }
	
	/// <summary>
	/// The database assigns this identity key on insert and AutoSync.OnInsert writes it back, so a
	/// new member reads 0 until SubmitChanges inserts it.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_member_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
	public int member_id
	{
		get
		{
			return this._member_id;
		}
		set
		{
			// An equal value skips the block, so assigning the same id again raises neither event.
			if ((this._member_id != value))
			{
				
                this.SendPropertyChanging();
				this._member_id = value;
                this.SendPropertyChanged("member_id");
			}
		}
	}
	
	/// <summary>
	/// Nullable Bit column. An unset flag reads null, which fails both is_active == true and
	/// is_active == false.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_active", DbType="Bit")]
	public System.Nullable<bool> is_active
	{
		get
		{
			return this._is_active;
		}
		set
		{
			// The != on two bool? values is lifted, so null and false differ, and switching from
			// null to false still raises both events.
			if ((this._is_active != value))
			{
				
                this.SendPropertyChanging();
				this._is_active = value;
                this.SendPropertyChanged("is_active");
			}
		}
	}
	
	/// <summary>
	/// The setter does not enforce the NVarChar(255) length in DbType; a string of any length is
	/// stored in the field.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DESKCASE_APP_USER_HD", DbType="NVarChar(255)")]
	public string DESKCASE_APP_USER_HD
	{
		get
		{
			return this._DESKCASE_APP_USER_HD;
		}
		set
		{
			if ((this._DESKCASE_APP_USER_HD != value))
			{
				
                this.SendPropertyChanging();
				this._DESKCASE_APP_USER_HD = value;
                this.SendPropertyChanged("DESKCASE_APP_USER_HD");
			}
		}
	}
	
	/// <summary>
	/// Follows the pattern of the other Bit flags: the value is nullable, and the lifted comparison
	/// decides whether the events fire.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DESKCASE_APP_USER_ALLOW_CLOUD_MANAGE", DbType="Bit")]
	public System.Nullable<bool> DESKCASE_APP_USER_ALLOW_CLOUD_MANAGE
	{
		get
		{
			return this._DESKCASE_APP_USER_ALLOW_CLOUD_MANAGE;
		}
		set
		{
			if ((this._DESKCASE_APP_USER_ALLOW_CLOUD_MANAGE != value))
			{
				
                this.SendPropertyChanging();
				this._DESKCASE_APP_USER_ALLOW_CLOUD_MANAGE = value;
                this.SendPropertyChanged("DESKCASE_APP_USER_ALLOW_CLOUD_MANAGE");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DESKCASE_APP_ALLOWED", DbType="Bit")]
	public System.Nullable<bool> DESKCASE_APP_ALLOWED
	{
		get
		{
			return this._DESKCASE_APP_ALLOWED;
		}
		set
		{
			if ((this._DESKCASE_APP_ALLOWED != value))
			{
				
                this.SendPropertyChanging();
				this._DESKCASE_APP_ALLOWED = value;
                this.SendPropertyChanged("DESKCASE_APP_ALLOWED");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ECASE_APP_ALLOW", DbType="Bit")]
	public System.Nullable<bool> ECASE_APP_ALLOW
	{
		get
		{
			return this._ECASE_APP_ALLOW;
		}
		set
		{
			if ((this._ECASE_APP_ALLOW != value))
			{
				
                this.SendPropertyChanging();
				this._ECASE_APP_ALLOW = value;
                this.SendPropertyChanged("ECASE_APP_ALLOW");
			}
		}
	}
	
	/// <summary>
	/// Int column mapped as int?. Setting 2 over null raises both events; setting null over null
	/// raises none.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ECASE_APP_LEVEL", DbType="Int")]
	public System.Nullable<int> ECASE_APP_LEVEL
	{
		get
		{
			return this._ECASE_APP_LEVEL;
		}
		set
		{
			if ((this._ECASE_APP_LEVEL != value))
			{
				
                this.SendPropertyChanging();
				this._ECASE_APP_LEVEL = value;
                this.SendPropertyChanged("ECASE_APP_LEVEL");
			}
		}
	}
	
	/// <summary>
	/// String columns compare with the string != operator, which is ordinal and case-sensitive, so
	/// changing only the letter case still counts as a change.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_admin_level_param", DbType="NVarChar(50)")]
	public string admin_level_param
	{
		get
		{
			return this._admin_level_param;
		}
		set
		{
			if ((this._admin_level_param != value))
			{
				
                this.SendPropertyChanging();
				this._admin_level_param = value;
                this.SendPropertyChanged("admin_level_param");
			}
		}
	}
	
	/// <summary>
	/// Null and 0 are distinct values here, so setting a null level to 0 is treated as a change.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_admin_level", DbType="Int")]
	public System.Nullable<int> admin_level
	{
		get
		{
			return this._admin_level;
		}
		set
		{
			if ((this._admin_level != value))
			{
				
                this.SendPropertyChanging();
				this._admin_level = value;
                this.SendPropertyChanged("admin_level");
			}
		}
	}
	
	/// <summary>
	/// The declared length of 50 matches most other text columns, and the setter neither trims nor
	/// validates the text.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_first_name", DbType="NVarChar(50)")]
	public string first_name
	{
		get
		{
			return this._first_name;
		}
		set
		{
			if ((this._first_name != value))
			{
				
                this.SendPropertyChanging();
				this._first_name = value;
                this.SendPropertyChanged("first_name");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_last_name", DbType="NVarChar(50)")]
	public string last_name
	{
		get
		{
			return this._last_name;
		}
		set
		{
			if ((this._last_name != value))
			{
				
                this.SendPropertyChanging();
				this._last_name = value;
                this.SendPropertyChanged("last_name");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="NVarChar(50)")]
	public string email
	{
		get
		{
			return this._email;
		}
		set
		{
			// The comparison is ordinal, so "A@x" and "a@x" differ and an edit that changes only
			// case is tracked.
			if ((this._email != value))
			{
				
                this.SendPropertyChanging();
				this._email = value;
                this.SendPropertyChanged("email");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="NVarChar(50)")]
	public string password
	{
		get
		{
			return this._password;
		}
		set
		{
			if ((this._password != value))
			{
				
                this.SendPropertyChanging();
				this._password = value;
                this.SendPropertyChanged("password");
			}
		}
	}
	
	/// <summary>
	/// Mapped to a wider NVarChar(255) column than the other contact fields, but still a plain
	/// nullable string.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", DbType="NVarChar(255)")]
	public string address
	{
		get
		{
			return this._address;
		}
		set
		{
			if ((this._address != value))
			{
				
                this.SendPropertyChanging();
				this._address = value;
                this.SendPropertyChanged("address");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_country", DbType="NVarChar(50)")]
	public string country
	{
		get
		{
			return this._country;
		}
		set
		{
			if ((this._country != value))
			{
				
                this.SendPropertyChanging();
				this._country = value;
                this.SendPropertyChanged("country");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_city", DbType="NVarChar(50)")]
	public string city
	{
		get
		{
			return this._city;
		}
		set
		{
			if ((this._city != value))
			{
				
                this.SendPropertyChanging();
				this._city = value;
                this.SendPropertyChanged("city");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="NVarChar(50)")]
	public string state
	{
		get
		{
			return this._state;
		}
		set
		{
			if ((this._state != value))
			{
				
                this.SendPropertyChanging();
				this._state = value;
                this.SendPropertyChanged("state");
			}
		}
	}
	
	/// <summary>
	/// Kept as a string, so leading zeros in values such as "01234" survive.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zip_code", DbType="NVarChar(50)")]
	public string zip_code
	{
		get
		{
			return this._zip_code;
		}
		set
		{
			if ((this._zip_code != value))
			{
				
                this.SendPropertyChanging();
				this._zip_code = value;
                this.SendPropertyChanged("zip_code");
			}
		}
	}
	
	/// <summary>
	/// Phone numbers are strings, so any formatting characters are kept exactly as assigned.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone_home", DbType="NVarChar(50)")]
	public string phone_home
	{
		get
		{
			return this._phone_home;
		}
		set
		{
			if ((this._phone_home != value))
			{
				
                this.SendPropertyChanging();
				this._phone_home = value;
                this.SendPropertyChanged("phone_home");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone_office", DbType="NVarChar(50)")]
	public string phone_office
	{
		get
		{
			return this._phone_office;
		}
		set
		{
			if ((this._phone_office != value))
			{
				
                this.SendPropertyChanging();
				this._phone_office = value;
                this.SendPropertyChanged("phone_office");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone_mobile", DbType="NVarChar(50)")]
	public string phone_mobile
	{
		get
		{
			return this._phone_mobile;
		}
		set
		{
			if ((this._phone_mobile != value))
			{
				
                this.SendPropertyChanging();
				this._phone_mobile = value;
                this.SendPropertyChanged("phone_mobile");
			}
		}
	}
	
	/// <summary>
	/// Null, true and false each compare as distinct, so any move between them raises the change
	/// events.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receive_notifications", DbType="Bit")]
	public System.Nullable<bool> receive_notifications
	{
		get
		{
			return this._receive_notifications;
		}
		set
		{
			if ((this._receive_notifications != value))
			{
				
                this.SendPropertyChanging();
				this._receive_notifications = value;
                this.SendPropertyChanged("receive_notifications");
			}
		}
	}
	
	/// <summary>
	/// The lifted DateTime? comparison treats two dates with equal ticks as equal and raises
	/// nothing, while null compared with any date differs.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date", DbType="DateTime")]
	public System.Nullable<System.DateTime> date
	{
		get
		{
			return this._date;
		}
		set
		{
			if ((this._date != value))
			{
				
                this.SendPropertyChanging();
				this._date = value;
                this.SendPropertyChanged("date");
			}
		}
	}
	
	/// <summary>
	/// LINQ to SQL subscribes to these events to track the entity. With no subscriber, the setters
	/// still store values but notify nobody.
	/// </summary>
	public event PropertyChangingEventHandler PropertyChanging;
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// Raised before each field write so a listener can capture the old state. It is virtual so a
	/// subclass can change how the notice is sent.
	/// </summary>
	protected virtual void SendPropertyChanging()
	{
		if ((this.PropertyChanging != null))
		{
			this.PropertyChanging(this, emptyChangingEventArgs);
		}
	}
	
	/// <summary>
	/// Creates a fresh args object on each call, carrying the property name, and is raised after
	/// the field holds the new value.
	/// </summary>
	protected virtual void SendPropertyChanged(String propertyName)
	{
		if ((this.PropertyChanged != null))
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
