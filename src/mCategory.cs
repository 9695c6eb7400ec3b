/*
 * Plain data holder for one category: an id, an int parent, a sort value, a name and a children
 * list, so instances can nest as a tree.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;

public class mCategory
{
	public mCategory()
	{
	}
    public int Id {
        get;
        set;
    }
    public int parent
    {
        get;
        set;
    }

    public int sort
    {
        get;
        set;
    }
    public string name
    {
        get;
        set;
    }

    public List<mCategory> children { get; set; }
}
