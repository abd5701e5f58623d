// Stand-in for the WHMCS billing system's HTTP API (the URL in the site's appSetting WhmcsPath).
// The billing system is not rebuilt: this small server only answers the actions the site posts
// (AdminController.3.cs, AdminController.4.cs, signUpController.5.cs, testingController.cs):
//   getproductgroup, getproducts, getpricing  - from catalogue.xml, in the XML shapes the site's XPath reads;
//   addclient, addcontact, addorder           - "result=success;clientid=N;" (contactid, orderid), N counting from 1.
// Any other action answers "result=error;message=Command Not Found;", and a post whose username or
// password differ from the ones given answers "result=error;message=Authentication Failed;".
// Every call is appended to the record file as one JSON line:
//   {"action":"addorder","fields":[["username","u"],["password","p"],["action","addorder"],["pid[1]","201"],...]}
// with every posted field in the order posted (duplicates kept).
//
// Run: dotnet run --project stubs/Whmcs -- <port> <username> <password> <recordFile>
// It listens on http://127.0.0.1:<port>/ (any path) and prints one line when listening.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Xml.Linq;

/// <summary>
/// Handles one request at a time on the main thread. Each post body is parsed into ordered fields
/// and appended to the record file before the credentials are checked, so refused calls are
/// recorded too. Each call is then answered from the catalogue or from the three in-memory
/// counters, which start again at zero on every run. An exception while handling gives status 500
/// with its message as the answer; a failure while writing the answer is only logged.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 4 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: WhmcsStandIn <port> <username> <password> <recordFile>");
            return 2;
        }
        string username = args[1], password = args[2], recordFile = args[3];
        XDocument catalogue = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "catalogue.xml"));
        int lastClient = 0, lastContact = 0, lastOrder = 0;

        var listener = new HttpListener();
        string prefix = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("WHMCS stand-in listening on " + prefix);
        Console.Out.Flush();

        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string answer, contentType = "text/plain";
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                List<KeyValuePair<string, string>> fields = ParseForm(body);
                string action = First(fields, "action");
                Record(recordFile, action, fields);

                if (First(fields, "username") != username || First(fields, "password") != password)
                    answer = "result=error;message=Authentication Failed;";
                else
                {
                    switch (action)
                    {
                        case "getproductgroup":
                            answer = Groups(catalogue); contentType = "text/xml"; break;
                        case "getproducts":
                            answer = Products(catalogue); contentType = "text/xml"; break;
                        case "getpricing":
                            answer = Pricing(catalogue); contentType = "text/xml"; break;
                        case "addclient":
                            answer = "result=success;clientid=" + (++lastClient) + ";"; break;
                        case "addcontact":
                            answer = "result=success;contactid=" + (++lastContact) + ";"; break;
                        case "addorder":
                            answer = "result=success;orderid=" + (++lastOrder) + ";"; break;
                        default:
                            answer = "result=error;message=Command Not Found;"; break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                context.Response.StatusCode = 500;
                answer = "result=error;message=" + e.Message + ";";
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message); // the caller went away
            }
        }
    }

    // application/x-www-form-urlencoded, in order, duplicates kept.
    static List<KeyValuePair<string, string>> ParseForm(string body)
    {
        var fields = new List<KeyValuePair<string, string>>();
        foreach (string pair in body.Split('&'))
        {
            if (pair.Length == 0) continue;
            int eq = pair.IndexOf('=');
            string name = eq < 0 ? pair : pair.Substring(0, eq);
            string value = eq < 0 ? "" : pair.Substring(eq + 1);
            fields.Add(new KeyValuePair<string, string>(WebUtility.UrlDecode(name), WebUtility.UrlDecode(value)));
        }
        return fields;
    }

    static string First(List<KeyValuePair<string, string>> fields, string name)
    {
        foreach (var f in fields)
            if (f.Key == name) return f.Value;
        return null;
    }

    static readonly JsonSerializerOptions JsonOptions =
        new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    static void Record(string recordFile, string action, List<KeyValuePair<string, string>> fields)
    {
        var line = new Dictionary<string, object>
        {
            ["action"] = action,
            ["fields"] = fields.Select(f => new[] { f.Key, f.Value }).ToArray(),
        };
        using (var writer = new StreamWriter(recordFile, true, new UTF8Encoding(false)))
        {
            writer.WriteLine(JsonSerializer.Serialize(line, JsonOptions));
            writer.Flush();
        }
    }

    static string Answer(params object[] products)
    {
        var doc = new XElement("whmcsapi", new XElement("result", "success"), new XElement("products", products));
        return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + doc.ToString(SaveOptions.DisableFormatting);
    }

    // <products><id>G</id><name>Group</name>...</products>
    static string Groups(XDocument catalogue)
    {
        return Answer(catalogue.Root.Elements("group").SelectMany(g => new[] {
            new XElement("id", (string)g.Attribute("id")),
            new XElement("name", (string)g.Attribute("name")) }).ToArray());
    }

    // <products><product><pid>P</pid><gid>G</gid><name>Product</name></product>...</products>
    static string Products(XDocument catalogue)
    {
        return Answer(catalogue.Root.Elements("product").Select(p => new XElement("product",
            new XElement("pid", (string)p.Attribute("pid")),
            new XElement("gid", (string)p.Attribute("gid")),
            new XElement("name", (string)p.Attribute("name")))).ToArray());
    }

    // <products><relid>P</relid><type>product</type><currency>1</currency><monthly>12.50</monthly>...</products>
    static string Pricing(XDocument catalogue)
    {
        return Answer(catalogue.Root.Elements("price").SelectMany(p => new[] {
            new XElement("relid", (string)p.Attribute("relid")),
            new XElement("type", (string)p.Attribute("type")),
            new XElement("currency", (string)p.Attribute("currency")),
            new XElement("monthly", (string)p.Attribute("monthly")) }).ToArray());
    }
}
