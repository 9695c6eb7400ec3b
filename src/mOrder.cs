using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;

/// <summary>
/// This is the JSON payload of one order for GetMemberCarts: the order and its lines.
/// </summary>
public class mOrder
{
	public mOrder()
	{
	}
    public Purchasing Cart
    {
        get;
        set;
    }

    public List<vOrderItem> OrderItems
    {
        get;
        set;
    }
}
