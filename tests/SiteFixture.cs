using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// A throwaway instance of the site: a copy of src/ in a new temporary folder, started by the README's start
/// script on ports of its own, so that it makes its own databases and runs its own mail server. The tests'
/// own process points the helpers at the same databases (DataDirectory) and mail server (App.config).
/// </summary>
public sealed class SiteFixture : IDisposable
{
    private const string Url = "http://127.0.0.1:18080/";
    private readonly string dir = Path.Combine(Path.GetTempPath(), "store-tests-" + Guid.NewGuid().ToString("N"));
    private readonly Process site;

    public string Root { get { return Path.Combine(dir, "site"); } }

    public SiteFixture()
    {
        var repo = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "start.sh"))) repo = Path.GetDirectoryName(repo.TrimEnd('/'));
        var src = Path.Combine(repo, "src");
        foreach (var file in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
        {
            var copy = Path.Combine(Root, file.Substring(src.Length + 1));
            if (file.Contains("/obj/") || file.EndsWith(".sdf")) continue;
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        var config = Path.Combine(Root, "Web.config");
        File.WriteAllText(config, File.ReadAllText(config).Replace("port=\"2525\"", "port=\"12525\""));

        var start = new ProcessStartInfo("bash", Path.Combine(repo, "start.sh")) { UseShellExecute = false };
        start.EnvironmentVariables["SITE_ROOT"] = Root;
        start.EnvironmentVariables["SITE_PORT"] = "18080";
        start.EnvironmentVariables["FASTCGI_PORT"] = "19000";
        start.EnvironmentVariables["STATE_DIR"] = Path.Combine(dir, "run");
        site = Process.Start(start);
        AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(Root, "App_Data"));
        for (var tries = 0; ; tries++)
        {
            try { Call("GetStates", "{}"); break; }
            catch (WebException) { if (tries == 120) throw; Thread.Sleep(500); }
        }
    }

    /// <summary>Runs one statement on a database of the instance ("Market" or "Members"), values as @p0, @p1...</summary>
    public object Sql(string db, string sql, params object[] values)
    {
        using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Root, "App_Data", db + ".sdf")))
        using (var command = new SqliteCommand(sql, connection))
        {
            connection.Open();
            for (var i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
            return command.ExecuteScalar();
        }
    }

    /// <summary>POSTs a JSON body to a wsMain method and gives the string it answers.</summary>
    public string Call(string method, string json)
    {
        return (string)JObject.Parse(Post("wsMain.asmx/" + method, "application/json", null, json))["d"];
    }

    public string Post(string path, string contentType, string soapAction, string body)
    {
        using (var client = new WebClient())
        {
            client.Headers[HttpRequestHeader.ContentType] = contentType;
            if (soapAction != null) client.Headers["SOAPAction"] = soapAction;
            return client.UploadString(Url + path, body);
        }
    }

    /// <summary>The mails that the mail server took for an address, quoted-printable soft breaks undone.</summary>
    public string[] MailsTo(string address)
    {
        return Directory.GetFiles(Path.Combine(dir, "run", "mail", "new"))
            .Select(f => File.ReadAllText(f).Replace("=\r\n", "").Replace("=\n", "").Replace("=3D", "="))
            .Where(m => m.Contains("X-RcptTo: " + address)).ToArray();
    }

    public void Dispose()
    {
        Process.Start("kill", site.Id.ToString()).WaitForExit();
        site.WaitForExit(20000);
        Directory.Delete(dir, true);
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture>
{
}
