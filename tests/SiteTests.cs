/*
 * Tests the site's JSON web methods and its SOAP service by writing rows straight into the Market
 * and Members databases through the shared fixture, then calling a method by name with a JSON body
 * and parsing the reply with Newtonsoft. Each test works in its own id range (10s, 20s, 30s and so
 * on) and looks rows up by id or with Contains, so rows added by other tests do not break its
 * assertions. SaveCart replies are checked against the database and against the mails the fixture
 * captures.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>The web services' jobs, over HTTP to the throwaway site, on rows put straight into its databases.</summary>
[Collection("site")]
public class SiteTests
{
    /// <summary>
    /// xUnit injects this from the "site" collection, so every test class in that collection shares
    /// one instance.
    /// </summary>
    private readonly SiteFixture site;

    public SiteTests(SiteFixture site)
    {
        this.site = site;
    }

    private void AddItem(int id, bool active, string catalogNo, decimal price)
    {
        site.Sql("Market", "INSERT INTO Items (Id, Active, CatalogNo, Price) VALUES (@p0, @p1, @p2, @p3)", id, active, catalogNo, price);
    }

    /// <summary>
    /// levelParam may be null, as for ordinary members; level and levelParam fill admin_level and
    /// admin_level_param.
    /// </summary>
    private void AddMember(int id, string first, string last, string email, string password, int level, string levelParam, string country)
    {
        site.Sql("Members", "INSERT INTO tMembers (member_id, first_name, last_name, email, password, admin_level, admin_level_param, country) "
            + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", id, first, last, email, password, level, levelParam, country);
    }

    [Fact]
    public void GetItemsGivesTheActiveItems()
    {
        AddItem(10, true, "ACT-10", 5m);
        // Item 11 is inactive; the last assertion checks that GetItems leaves it out.
        AddItem(11, false, "OFF-11", 6m);
        var items = JArray.Parse(site.Call("GetItems", "{}"));
        // Single throws if id 10 is missing or appears twice.
        var active = items.Single(i => (int)i["Id"] == 10);
        Assert.Equal("ACT-10", (string)active["CatalogNo"]);
        Assert.Equal(5m, (decimal)active["Price"]);
        Assert.DoesNotContain(items, i => (int)i["Id"] == 11);
    }

    [Fact]
    public void GetItemDataGivesTheItemWithItsIncludedAndRelatedItems()
    {
        AddItem(20, true, "MAIN-20", 100m);
        AddItem(21, true, "INC-21", 1m);
        // Item 22 is inactive, yet it is still expected under Related, so no active filter is
        // assumed on related items.
        AddItem(22, false, "REL-22", 2m);
        site.Sql("Market", "INSERT INTO Included (ItemId, IncludeId) VALUES (@p0, @p1)", 20, 21);
        site.Sql("Market", "INSERT INTO Related (ItemId, RelatedId) VALUES (@p0, @p1)", 20, 22);
        // The id is sent as the string "20", not as a number.
        var data = JObject.Parse(site.Call("GetItemData", "{\"itemID\":\"20\"}"));
        Assert.Equal("MAIN-20", (string)data["Info"]["CatalogNo"]);
        Assert.Equal(new[] { "INC-21" }, data["Included"].Select(i => (string)i["CatalogNo"]));
        Assert.Equal(new[] { "REL-22" }, data["Related"].Select(i => (string)i["CatalogNo"]));
    }

    [Fact]
    public void GetCategoriesGivesTheTreeInSortOrder()
    {
        const string insert = "INSERT INTO Categories (Id, ParentId, Category, Sort) VALUES (@p0, @p1, @p2, @p3)";
        // ParentId null marks a root. Sort, not Id, sets the order: Books (Sort 1) comes before
        // Tools (Sort 2), and Drills (1) before Saws (2).
        site.Sql("Market", insert, 1, null, "Tools", 2);
        site.Sql("Market", insert, 2, null, "Books", 1);
        site.Sql("Market", insert, 3, 1, "Saws", 2);
        site.Sql("Market", insert, 4, 1, "Drills", 1);
        var tree = JArray.Parse(site.Call("GetCategories", "{}"));
        Assert.Equal(new[] { "Books", "Tools" }, tree.Select(c => (string)c["name"]));
        Assert.Equal(new[] { "Drills", "Saws" }, tree[1]["children"].Select(c => (string)c["name"]));
        // tree[1] is Tools, so its first child, Drills, must report parent 1.
        Assert.Equal(1, (int)tree[1]["children"][0]["parent"]);
        Assert.Empty(tree[0]["children"]);
    }

    [Theory]
    [InlineData("GetStates", "States", "Ohio")]
    [InlineData("GetCountries", "Countries", "Norway")]
    public void GetStatesAndCountriesGiveAllRows(string method, string table, string name)
    {
        // The table name is concatenated only from the InlineData values; the row value stays a
        // parameter.
        site.Sql("Market", "INSERT INTO " + table + " (Name) VALUES (@p0)", name);
        Assert.Contains(JArray.Parse(site.Call(method, "{}")), r => (string)r["Name"] == name);
    }

    [Fact]
    public void GetMemberCartsGivesTheMembersOrdersWithTheirLines()
    {
        AddItem(30, true, "CART-30", 7.5m);
        site.Sql("Market", "INSERT INTO Purchasings (Id, MemberID, PurcasheDate) VALUES (@p0, @p1, @p2)", 300, 30, DateTime.Now);
        // Order 301 belongs to member 31, so the Single below also checks that orders are filtered
        // by MemberID.
        site.Sql("Market", "INSERT INTO Purchasings (Id, MemberID, PurcasheDate) VALUES (@p0, @p1, @p2)", 301, 31, DateTime.Now);
        site.Sql("Market", "INSERT INTO PurchasingItems (PurchId, ItemId, Quintity) VALUES (@p0, @p1, @p2)", 300, 30, 3);
        var order = JArray.Parse(site.Call("GetMemberCarts", "{\"MemberID\":\"30\"}")).Single();
        Assert.Equal(300, (int)order["Cart"]["Id"]);
        var line = order["OrderItems"].Single();
        Assert.Equal("CART-30", (string)line["CatalogNo"]);
        Assert.Equal(3, (int)line["Quintity"]);
        Assert.Equal(7.5m, (decimal)line["Price"]);
    }

    private string SaveCart(int memberId, int itemId, int quantity)
    {
        // The cart JSON is UTF-8 encoded, Base64'd and sent as the "cart" string. The raw reply is
        // returned: an order id on success, text containing "Err" on failure.
        var cart = "{\"mId\":\"" + memberId + "\",\"token\":\"t\",\"cartData\":[{\"ItemId\":" + itemId + ",\"Quintity\":" + quantity + "}]}";
        return site.Call("SaveCart", "{\"cart\":\"" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(cart)) + "\"}");
    }

    [Fact]
    public void SaveCartStoresTheOrderAndMailsItsConfirmation()
    {
        AddItem(40, true, "SAVE-40", 12.25m);
        site.Sql("Members", "INSERT INTO tCountries (CNT_Name, CNT_Code) VALUES (@p0, @p1)", "Spain", "ES");
        site.Sql("Members", "INSERT INTO tCountries (CNT_Name, CNT_Code) VALUES (@p0, @p1)", "Chile", "CL");
        AddMember(40, "Cara", "Diaz", "cara@shop.example", "pw", 0, null, "Spain");
        // Member 41 has admin level 2 with parameter "es"; Cara (Spain) and Dan (Chile) are the
        // buyers.
        AddMember(41, "Rita", "Rep", "rita@shop.example", "pw", 2, "es", "Spain");
        AddMember(42, "Dan", "Eel", "dan@shop.example", "pw", 0, null, "Chile");

        foreach (var member in new[] { new { Id = 40, Name = "Cara Diaz", Quantity = 2 }, new { Id = 42, Name = "Dan Eel", Quantity = 5 } })
        {
            var orderId = Convert.ToInt32(SaveCart(member.Id, 40, member.Quantity));
            Assert.Equal(member.Id, Convert.ToInt32(site.Sql("Market", "SELECT MemberID FROM Purchasings WHERE Id = @p0", orderId)));
            Assert.Equal(member.Quantity, Convert.ToInt32(site.Sql("Market", "SELECT Quintity FROM PurchasingItems WHERE PurchId = @p0 AND ItemId = 40", orderId)));
            // The greeting carries each buyer's own name, so mails from the first pass do not
            // count in the second; exactly two are expected per save.
            var mails = site.MailsTo("orders@store.example").Where(m => m.Contains("Dear " + member.Name)).ToArray();
            Assert.Equal(2, mails.Length);
            var mail = mails[0];
            Assert.Contains(">SAVE-40<", mail);
            // For Cara, quantity 2 must appear as ">2<", and the unit price 12.25m as ">$12.25<".
            Assert.Contains(">" + member.Quantity + "<", mail);
            Assert.Contains(">$12.25<", mail);
        }

        // AsParallel is lazy: the eight concurrent saves run when Distinct().Count() enumerates
        // them, and eight distinct ids means no two saves shared an order.
        var saved = Enumerable.Range(0, 8).AsParallel().WithDegreeOfParallelism(8).Select(i => Convert.ToInt32(SaveCart(42, 40, 1)));
        Assert.Equal(8, saved.Distinct().Count());

        // The count is taken after the parallel saves, so only the two failing calls below are
        // measured.
        var orders = site.Sql("Market", "SELECT COUNT(*) FROM Purchasings");
        // Member 4999 was never inserted.
        Assert.Contains("Err", SaveCart(4999, 40, 1));
        // This cart has no cartData.
        var noLines = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("{\"mId\":\"40\",\"token\":\"t\"}"));
        Assert.Contains("Err", site.Call("SaveCart", "{\"cart\":\"" + noLines + "\"}"));
        // An unchanged count shows neither failed save left a Purchasings row behind.
        Assert.Equal(orders, site.Sql("Market", "SELECT COUNT(*) FROM Purchasings"));
    }

    [Fact]
    public void GetMemberGivesAnAdminMaskedAndDeniesEveryoneElse()
    {
        AddMember(50, "Ann", "Lee", "ann@shop.example", "secret", 1, null, "Norway");
        AddMember(51, "Bob", "Ray", "bob@shop.example", "secret", 0, null, "Norway");
        // The user is sent as "ANN@..." but still matches the stored lowercase email.
        var admin = JObject.Parse(site.Call("GetMember", "{\"user\":\"ANN@shop.example\",\"pass\":\"secret\"}"));
        Assert.Equal(50, (int)admin["member_id"]);
        Assert.Equal("********", (string)admin["password"]);
        // A wrong password and a non-admin member (level 0) must both get exactly this text.
        const string denied = "{\"Err\":\"Access denied\"}";
        Assert.Equal(denied, site.Call("GetMember", "{\"user\":\"ann@shop.example\",\"pass\":\"wrong\"}"));
        Assert.Equal(denied, site.Call("GetMember", "{\"user\":\"bob@shop.example\",\"pass\":\"secret\"}"));
    }

    [Fact]
    public void ServiceAnswersDoWorkAndHidesGetData()
    {
        // A minimal SOAP 1.1 envelope; {0} becomes the operation element, and the quoted
        // SOAPAction picks the operation.
        const string envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><{0} /></s:Body></s:Envelope>";
        var answer = site.Post("Service.svc", "text/xml; charset=utf-8", "\"urn:Service/DoWork\"", string.Format(envelope, "DoWork"));
        Assert.Contains("<DoWorkResponse", answer);
        // The test expects GetData to fail with an HTTP 500, which surfaces as a WebException
        // carrying the HttpWebResponse.
        var error = Assert.Throws<WebException>(() => site.Post("Service.svc", "text/xml; charset=utf-8", "\"urn:Service/GetData\"", string.Format(envelope, "GetData")));
        Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)error.Response).StatusCode);
    }
}
