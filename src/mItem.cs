/*
 * Bundles one Item with lists of included and related Items; appItem fills it and serializes it to
 * JSON.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.SqlTypes;

public class mItem
{
	public mItem()
	{
	}
    public Item Info
    {
        get;
        set;
    }

    public List<Item> Included
    {
        get;
        set;
    }

    public List<Item> Related
    {
        get;
        set;
    }
}
