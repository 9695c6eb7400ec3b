/*
 * Exposes the market database to LINQ to SQL. Each property returns the Table for one mapped type,
 * and queries built on those tables run over the connection given at construction. The
 * parameterless constructor reads a named connection string from configuration. The other
 * constructors take a connection string or an open IDbConnection directly.
 */
#pragma warning disable 1591

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TorvodexMarket")]
public class dcMarketDataContext : System.Data.Linq.DataContext
{
	/// <summary>
	/// One AttributeMappingSource is shared by every instance that does not pass its own, so the
	/// attribute mapping is not rebuilt per context.
	/// </summary>
	private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
	
	/// <summary>
	/// Throws when the named connection string is missing, because ConnectionStrings returns null
	/// for an unknown name and reading ConnectionString from null fails.
	/// </summary>
	public dcMarketDataContext() : 
			base(global::System.Configuration.ConfigurationManager.ConnectionStrings["TorvodexMarketConnectionString"].ConnectionString, mappingSource)
	{
	}
	
	public dcMarketDataContext(string connection) : 
			base(connection, mappingSource)
	{
	}
	
	public dcMarketDataContext(System.Data.IDbConnection connection) : 
			base(connection, mappingSource)
	{
	}
	
	public dcMarketDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
			base(connection, mappingSource)
	{
	}
	
	public dcMarketDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
			base(connection, mappingSource)
	{
	}
	
	/// <summary>
	/// Each table property is a thin wrapper over GetTable. All tables therefore share this
	/// context's connection and change tracking, and inserts or edits on them are saved together by
	/// one SubmitChanges.
	/// </summary>
	public System.Data.Linq.Table<Category> Categories
	{
		get
		{
			return this.GetTable<Category>();
		}
	}
	
	public System.Data.Linq.Table<PurchasingItem> PurchasingItems
	{
		get
		{
			return this.GetTable<PurchasingItem>();
		}
	}
	
	public System.Data.Linq.Table<Included> Includeds
	{
		get
		{
			return this.GetTable<Included>();
		}
	}
	
	public System.Data.Linq.Table<Related> Relateds
	{
		get
		{
			return this.GetTable<Related>();
		}
	}
	
	public System.Data.Linq.Table<State> States
	{
		get
		{
			return this.GetTable<State>();
		}
	}
	
	public System.Data.Linq.Table<Country> Countries
	{
		get
		{
			return this.GetTable<Country>();
		}
	}
	
	public System.Data.Linq.Table<Purchasing> Purchasings
	{
		get
		{
			return this.GetTable<Purchasing>();
		}
	}
	
	public System.Data.Linq.Table<aspnet_Membership> aspnet_Memberships
	{
		get
		{
			return this.GetTable<aspnet_Membership>();
		}
	}
	
	public System.Data.Linq.Table<Item> Items
	{
		get
		{
			return this.GetTable<Item>();
		}
	}
	
	/// <summary>
	/// SendOrderConfirmation filters this view by PurchId to build the rows of an order summary.
	/// </summary>
	public System.Data.Linq.Table<vOrderItem> vOrderItems
	{
		get
		{
			return this.GetTable<vOrderItem>();
		}
	}
}
#pragma warning restore 1591
