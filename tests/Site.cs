using System.Net;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calvoro.Tests
{
    /// <summary>
    /// The site started by "./run.sh start" (or "./run.sh test"), its database, mail pickup folder
    /// and the WHMCS stand-in's record of calls.
    /// </summary>
    public class Site
    {
        public static readonly string Root = FindRoot();
        public const string Url = "http://127.0.0.1:8080";
        public readonly CookieContainer Cookies = new CookieContainer();
        public readonly HttpClient Http;

        public Site()
        {
            Http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false }) { BaseAddress = new Uri(Url) };
        }

        static string FindRoot()
        {
            var dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "run.sh"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public HttpResponseMessage Get(string path) => Http.GetAsync(path).Result;

        public string GetText(string path)
        {
            var response = Get(path);
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.StatusCode == HttpStatusCode.OK, path + " answered " + response.StatusCode + ": " + text);
            return text;
        }

        public HttpResponseMessage Post(string path, params (string, string)[] fields) =>
            Http.PostAsync(path, new FormUrlEncodedContent(fields.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2)))).Result;

        /// <summary>The anti-forgery field of a form page (its cookie stays in Cookies).</summary>
        public static string Token(string page) =>
            Regex.Match(page, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]*)\"").Groups[1].Value;

        public static NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection("Host=127.0.0.1;Port=5432;Database=calvoro;Username=calvoro;Password=calvoro");
            connection.Open();
            return connection;
        }

        /// <summary>Runs SQL with @p0, @p1... taken from values; answers the first column of the first row.</summary>
        public static object Sql(string sql, params object[] values)
        {
            using var connection = Open();
            using var command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            var result = command.ExecuteScalar();
            return result == DBNull.Value ? null : result;
        }

        /// <summary>The mails in the pickup folder sent to an address, oldest first.</summary>
        public static List<string> MailsTo(string address)
        {
            var folder = Path.Combine(Root, "src", "App_Data", "Mail");
            if (!Directory.Exists(folder)) return new List<string>();
            return new DirectoryInfo(folder).GetFiles("*.eml").OrderBy(f => f.LastWriteTimeUtc)
                .Select(f => File.ReadAllText(f.FullName))
                .Where(m => Regex.IsMatch(m, "^To: .*" + Regex.Escape(address), RegexOptions.Multiline)).ToList();
        }

        /// <summary>The calls the WHMCS stand-in recorded, one JSON line each.</summary>
        public static List<string> WhmcsCalls()
        {
            var file = Path.Combine(Root, ".run", "whmcs-calls.jsonl");
            return File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
        }
    }
}
