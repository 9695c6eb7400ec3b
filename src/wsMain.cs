/*
 * Exposes a store's catalogue, member and order data as script-callable web methods, each
 * returning a JSON string. Each method catches its exceptions and returns an mError object
 * serialized as {"Err": message} instead, so callers tell success from failure by the shape of the
 * JSON. Product, category and order data come from dcMarketDataContext. Member logins and the
 * member looked up for an order confirmation come from dcTorvodexDataContext. appCategoriesTree
 * builds a nested category list by recursive queries. mOrderToAdd is the shape SaveCart expects
 * after it decodes its Base64 argument.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Script.Serialization;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Text;
using System.Web.Http.Cors;

[WebService(Namespace = "http://www.webstore.example/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.Web.Script.Services.ScriptService]
[EnableCorsAttribute("*", "*", "*")]
public class wsMain : System.Web.Services.WebService {

    /// <summary>
    /// Only GetItems uses this instance-wide context; the other methods create their own context
    /// per call.
    /// </summary>
    private dcMarketDataContext dc = new dcMarketDataContext();
    public wsMain(){
    }

    [WebMethod(EnableSession = true)]
    [EnableCorsAttribute("*", "*", "*")]
    public string GetItems() {
        string ret = "";
        try {
            // Only items whose Active flag is true are listed; an empty result serializes as "[]".
            List<Item> l = dc.Items.Where(it => it.Active).ToList();
            var j = new JavaScriptSerializer().Serialize(l);
            ret = j.ToString();
        } catch (Exception ex){
            ret = new mError(ex.Message).GetJson();
        }
        return ret;
    }

    [EnableCorsAttribute("*", "*", "*")]
    [WebMethod(EnableSession = true)]
    public string GetItemData(string itemID) {
        string ret = "";
        try {
            // A non-numeric itemID makes Convert.ToInt32 throw FormatException, which the catch
            // returns as error JSON.
            appItem app = new appItem(Convert.ToInt32(itemID));
            ret = app.GetJson();
        } catch (Exception ex) {
            ret = new mError(ex.Message).GetJson();
        }
        return ret;
    }

    [WebMethod(EnableSession = true)]
    [EnableCorsAttribute("*", "*", "*")]
    public string GetCategories()
    {
        string ret = "";
        try
        {
            appCategoriesTree tree = new appCategoriesTree();

            ret = tree.GetJson();
        }
        catch (Exception ex)
        {
            ret = new mError(ex.Message).GetJson();
        }
        return ret;
    }

    [WebMethod(EnableSession = true)]
    [EnableCorsAttribute("*", "*", "*")]
    public string GetStates()
    {
        string ret = "";
        try
        {
            var dc = new dcMarketDataContext();
            // Every state row is returned with no filter or ordering.
            var l = dc.States.Select(st => st).ToList();
            var j = new JavaScriptSerializer().Serialize(l);
            ret = j.ToString();
        }
        catch (Exception ex)
        {
            ret = new mError(ex.Message).GetJson();
        }
        return ret;
    }

    [WebMethod(EnableSession = true)]
    [EnableCorsAttribute("*", "*", "*")]
    public string GetCountries()
    {
        string ret = "";
        try
        {
            var dc = new dcMarketDataContext();
            var l = dc.Countries.Select(st => st).ToList();
            var j = new JavaScriptSerializer().Serialize(l);
            ret = j.ToString();
        }
        catch (Exception ex)
        {
            ret = new mError(ex.Message).GetJson();
        }
        return ret;
    }

    [WebMethod(EnableSession = true)]
    [EnableCorsAttribute("*", "*", "*")]
    public string GetMemberCarts(string MemberID)
    {
        var ret = "";
        try
        {
            // A null MemberID converts to 0, so it matches members with id 0 rather than failing.
            var mid = Convert.ToInt32(MemberID);

            var dc = new dcMarketDataContext();
            var l = new List<mOrder>();
            // Each Purchasing row for the member becomes one mOrder, paired with its vOrderItems
            // rows matched on PurchId.
            var carts = dc.Purchasings.Where(st => st.MemberID==mid).ToList();
            foreach (var cart in carts)
            {
                try
                {
                    var order = new mOrder();
                    order.Cart = cart;
                    order.OrderItems = dc.vOrderItems.Where(st => st.PurchId == cart.Id).ToList();
                    l.Add(order);
                }
                catch { }
            }
            var j = new JavaScriptSerializer().Serialize(l);
            ret = j.ToString();
        }
        catch (Exception ex)
        {
            ret = new mError(ex.Message).GetJson();
        }

        return ret;
    }

    [WebMethod(EnableSession = true)]
    [EnableCorsAttribute("*", "*", "*")]
    public string SaveCart(string cart)
    {
        // The cart argument is Base64 of UTF-8 JSON; a bad Base64 string throws here, outside the
        // try.
        byte[] data = Convert.FromBase64String(cart);
        string decodedString = System.Text.Encoding.UTF8.GetString(data);
        string ret = "";
        try
        {
            var dc = new dcMarketDataContext();
            var dmis = new dcTorvodexDataContext();

            dc.Connection.Open();
            // One transaction for the next id, the order and its lines: an order is saved whole or not at all,
            // and carts saved at the same time wait for each other instead of taking the same id.
            using (dc.Transaction = dc.Connection.BeginTransaction(System.Data.IsolationLevel.Serializable))
            {
                // Casting to int? makes Max return null on an empty table, so null + 1 stays null
                // and Convert.ToInt32 turns it into id 0; with ids up to 41 the new id is 42.
                var cId = dc.Purchasings.Max(u => (int?)u.Id)+1;
                var cartdata = Newtonsoft.Json.JsonConvert.DeserializeObject<mOrderToAdd>(decodedString);
                var memberID = Convert.ToInt32(cartdata.mId);
                var token = cartdata.token;
                // First throws if no member has this id, which rolls the order back before
                // anything is committed.
                var member = dmis.tMembers.First(u => (u.member_id == memberID));
                var cart1 = new Purchasing();
                cart1.PurcasheDate = DateTime.Now;
                cart1.MemberID = memberID;
                cart1.Id = Convert.ToInt32(cId);
                dc.Purchasings.InsertOnSubmit(cart1);
                // The header is submitted first so its row exists before the lines that refer to
                // its id are inserted.
                dc.SubmitChanges();
                foreach (var itm in cartdata.cartData)
                {
                    // Each posted line is stamped with the new order id whatever PurchId the
                    // client sent.
                    itm.PurchId = cart1.Id;
                    dc.PurchasingItems.InsertOnSubmit(itm);
                }
                dc.SubmitChanges();
                dc.Transaction.Commit();
                // On success the caller gets the bare order id as text, not JSON.
                ret = cart1.Id.ToString();
                // The confirmation email is sent only after the commit, so a failed commit sends
                // no email.
                EmailUtils.SendOrderConfirmation(member, cart1.Id, Server.MapPath("~/email/OrderConfirm.html"));
            }
        }
        catch (Exception ex)
        {
            ret = new mError(ex.Message).GetJson();
        }

        return ret;
    }

    [WebMethod(EnableSession = true)]
    [EnableCorsAttribute("*", "*", "*")]
    public string GetMember(string user, string pass)
    {
        var ret = "";
        var oM = new tMember();
        var dmis = new dcTorvodexDataContext();
        try
        {
            // The email match ignores case, but the password must match exactly; no match makes
            // First throw, which leaves ret empty.
            var m = dmis.tMembers.Where(u => (u.email.ToLower() == user.ToLower() && u.password == pass)).First();
            // Only members with an admin_level above zero and a member_id of at least 0 get their
            // record back.
            if (m.admin_level.HasValue && m.admin_level>0 && m.member_id>-1)
            {
                oM = m;
                // The password is masked before serializing, and since SubmitChanges is never
                // called, only the returned JSON changes.
                oM.password = "********";
                var j = new JavaScriptSerializer().Serialize(oM);
                ret = j.ToString();
            }
        }
        catch (Exception e) { }
        // Every failure path, whether no match, a non-admin or an exception, ends here with the
        // same "Access denied" message.
        if (ret.Length == 0) {
            var err = new mError("Access denied");
            ret = err.GetJson();
        }
        return ret.ToString();
    }

}

public class appCategoriesTree
{
    private dcMarketDataContext dc;
    private List<mCategory> list;
    public appCategoriesTree()
    {
        dc = new dcMarketDataContext();
        list = new List<mCategory>();
        // Passing -1 as parentID starts from the root categories, those whose ParentId is null.
        list = GetCategoryChildren(list, -1, 0);
    }
    public string GetJson()
    {
        string ret = "";
        try
        {
            var j = new JavaScriptSerializer().Serialize(list);
            ret = j.ToString();
        }
        catch { }
        return ret;
    }
    /// <summary>
    /// Returns the categories under parentID ordered by Sort, each with its children filled by a
    /// recursive call one level deeper. Categories whose Category1 is null are dropped together
    /// with their whole subtree.
    /// </summary>
    public List<mCategory> GetCategoryChildren(List<mCategory> list, int parentID, int level)
    {
        List<mCategory>  ret = new List<mCategory>();
        
        try
        {
            var cats = new List<Category>();
            if (parentID < 0)
            {
                cats = dc.Categories.Where(it => !it.ParentId.HasValue && it.Category1 != null).OrderBy(it => it.Sort).ToList();
            }
            else
            {
                cats = dc.Categories.Where(it => it.ParentId.HasValue && it.ParentId == parentID && it.Category1 != null).OrderBy(it => it.Sort).ToList();
            }
            if (cats.Count > 0)
            {
                var catsList = cats.AsEnumerable().Select(o => new mCategory()
                {
                    Id = o.Id,
                    parent = !o.ParentId.HasValue ? -1 : o.ParentId.Value,
                    name = o.Category1,
                    sort = o.Sort.GetValueOrDefault()
                }).ToList();

                list = catsList;
                ret = catsList;

                foreach (var c in list)
                {
                    // The recursion ends at a category with no children, which yields an empty
                    // list.
                    c.children = GetCategoryChildren(c.children, c.Id, level + 1);
                }
            }
        }
        catch
        {
        }
        return ret;
    }
}

public class mError
{
    public mError(string msg) {
        Err = msg;
    }
    public string Err { get; set; }
    /// <summary>
    /// Serializes the whole object, giving {"Err":"message"}, or an empty string if that fails.
    /// </summary>
    public string GetJson() {
        string ret = "";
        try{
            var j = new JavaScriptSerializer().Serialize(this);
            ret = j.ToString();    
        } catch {
        }
        return ret;
    }
}

/// <summary>
/// SaveCart deserializes its decoded JSON into this class with Newtonsoft.Json.
/// </summary>
public class mOrderToAdd {
    public mOrderToAdd() {

    }
    public Purchasing cartInfo { get; set; }
    /// <summary>
    /// Each line becomes a PurchasingItem row tied to the new order.
    /// </summary>
    public List<PurchasingItem> cartData { get; set; }
    /// <summary>
    /// The member id arrives as text and SaveCart converts it to an int.
    /// </summary>
    public string mId { get; set; }
    public string token { get; set; }
}

/**
 * Data context for the members website, used for login
 */
[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TorvodexWebsite")]
public class dcTorvodexDataContext : System.Data.Linq.DataContext
{
    
    /// <summary>
    /// A single static attribute mapping source is shared by all instances of this context.
    /// </summary>
    private static System.Data.Linq.Mapping.MappingSource mappingSource = new System.Data.Linq.Mapping.AttributeMappingSource();
    
    /// <summary>
    /// Reads the connection string named TorvodexWebsiteConnectionString from configuration; if
    /// that entry is missing, the indexer returns null and the constructor throws.
    /// </summary>
    public dcTorvodexDataContext() :
            base(global::System.Configuration.ConfigurationManager.ConnectionStrings["TorvodexWebsiteConnectionString"].ConnectionString, mappingSource)
    {
    }
    
    public dcTorvodexDataContext(string connection) :
            base(connection, mappingSource)
    {
    }
    
    public dcTorvodexDataContext(System.Data.IDbConnection connection) :
            base(connection, mappingSource)
    {
    }
    
    public dcTorvodexDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
            base(connection, mappingSource)
    {
    }
    
    public dcTorvodexDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
            base(connection, mappingSource)
    {
    }

    /// <summary>
    /// Each access returns the context's table for tMember, which the login and order-confirmation
    /// queries build on.
    /// </summary>
    public System.Data.Linq.Table<tMember> tMembers
    {
        get
        {
            return this.GetTable<tMember>();
        }
    }
    public System.Data.Linq.Table<tCountry> tCountries
    {
        get
        {
            return this.GetTable<tCountry>();
        }
    }
}
