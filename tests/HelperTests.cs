/*
 * Runs EmailUtils and pdfUtils in the test process against the shared site instance. Each test
 * seeds rows straight into the instance's SQLite files through site.Sql, calls a helper, and
 * checks its result or the mail that the instance's mail server stored. The PDF test builds its
 * own file with PdfPig and uses nothing of the site.
 */
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Writer;
using Xunit;

/// <summary>The helpers, called as the site's own code calls them; the mail and members' ones against the
/// throwaway site's databases and mail server.</summary>
[Collection("site")]
public class HelperTests
{
    private readonly SiteFixture site;

    public HelperTests(SiteFixture site)
    {
        this.site = site;
    }

    [Fact]
    public void SendPasswordToMemberMailsTheMemberTheirPassword()
    {
        site.Sql("Members", "INSERT INTO tMembers (member_id, first_name, last_name, email, password) VALUES (@p0, @p1, @p2, @p3, @p4)",
            60, "Eve", "Fox", "eve@shop.example", "pw-of-eve");
        // The read goes back through LINQ to SQL, which finds the same Members file because the
        // fixture set DataDirectory.
        var member = new dcTorvodexDataContext().tMembers.First(m => m.member_id == 60);
        EmailUtils.SendPasswordToMember(member, Path.Combine(site.Root, "email", "Password.html"));
        var mail = site.MailsTo("eve@shop.example").Single();
        Assert.Contains("Dear Eve Fox, your password is pw-of-eve", mail);
    }

    [Fact]
    public void GetCountryRepresentitiveMemberFindsTheCountrysAdminOfLevelTwo()
    {
        const string insert = "INSERT INTO tMembers (member_id, admin_level, admin_level_param) VALUES (@p0, @p1, @p2)";
        site.Sql("Members", insert, 70, 1, "SE");
        site.Sql("Members", insert, 71, 2, "SE");
        site.Sql("Members", insert, 72, 2, "FI");
        // Of 70 (level 1, SE), 71 (level 2, SE) and 72 (level 2, FI), only 71 fits, and asking
        // with "se" still finds it. For DK, which has no row, the helper gives a member with
        // member_id 0 rather than null.
        Assert.Equal(71, EmailUtils.GetCountryRepresentitiveMember("se").member_id);
        Assert.Equal(0, EmailUtils.GetCountryRepresentitiveMember("DK").member_id);
    }

    [Fact]
    public void IsValidEmailTellsGoodAddressesFromBad()
    {
        Assert.True(EmailUtils.IsValidEmail("Some.One+shop@mail.example.com"));
        Assert.False(EmailUtils.IsValidEmail("some.one@mail"));
    }

    [Fact]
    public void GetPdfDescriptionTextKeepsTheLongLines()
    {
        var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        var page = builder.AddPage(PageSize.A4);
        var lines = new[] { "Short title here", "The first line with enough words", "A short line", "Another line that is long enough" };
        // The lines go at y 700, 680, 660 and 640. The stub's extractor sorts them by height,
        // highest first, so the text comes back in this order.
        for (var i = 0; i < lines.Length; i++) page.AddText(lines[i], 12, new PdfPoint(50, 700 - 20 * i), font);
        var file = Path.GetTempFileName();
        File.WriteAllBytes(file, builder.Build());
        // Only the second and fourth lines remain in the result, each led by a space.
        Assert.Equal(" The first line with enough words Another line that is long enough", pdfUtils.GetPdfDescriptionText(file));
        File.Delete(file);
    }
}
