/*
 * Loads one item by id through the LINQ to SQL data context, along with the items it includes and
 * the items related to it, into an mItem, and can serialize that aggregate to JSON. The
 * constructor does all the database work. Each of its three lookups runs in its own try block, so
 * a failure leaves only that part null while the others still load. GetJson then serializes
 * whatever was loaded.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlTypes;
using System.Web.Script.Serialization;

public class appItem
{
	dcMarketDataContext dc;
	mItem _itemData;
    
    public mItem ItemData
    {
        get
        {
            return _itemData;
        }
    }

	public appItem(int id)
	{
        _itemData = new mItem();
		 dc = new dcMarketDataContext();
        
         try {

             // First throws when no row has this id, and the empty catch then leaves Info null.
             Item item = (from it in dc.Items where it.Id == id select it).First();
             _itemData.Info = item;

         } catch {
         }

         try
         {
             List<Included> included = (from inc in dc.Includeds where inc.ItemId == id select inc).ToList();
             // The join rows are reduced to plain ids so that the next query can pass them to
             // Contains, which LINQ to SQL translates into an IN list.
             List<int> ids = (from o in included.AsEnumerable() select (int)o.IncludeId).ToList();

             List<Item> incItems = (from it in dc.Items where ids.Contains(it.Id) select it ).ToList();
             _itemData.Included = incItems;
         }
         catch
         {
         }

         try
         {
             List<Related> related = (from rel in dc.Relateds where rel.ItemId == id select rel).ToList();
             List<int> rids = (from o in related.AsEnumerable() select (int)o.RelatedId).ToList();

             List<Item> relItems = (from it in dc.Items where rids.Contains(it.Id) select it).ToList();
             _itemData.Related = relItems;
         }
         catch
         {
         }
    }

    public string GetJson()
    {
        string itemJson = "";

        try
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string json = serializer.Serialize(_itemData);

            itemJson = json.ToString();
            
        }
        catch
        {
        }

        // Returns the empty string if serialization throws.
        return itemJson;
    }
}
