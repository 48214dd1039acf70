/*
 * Stand-in for the web services the program calls and cannot reach here: the catalogue and
 * licence service behind QuariRel.Utils (standard attributes, manufacturers, brands, departments,
 * categories, vendors, catalogue files and their zip download, per-series subscriptions, licence
 * activation and verification), the WooCommerce store behind ShoppingCarts.WCMethods (orders),
 * FastBound, and the mail server that CustomControls.HelperMethods sends through (SMTP).
 * Run: WebServices <httpPort> <smtpPort> <data.json> <mailFolder> [ownerPid]. Both servers listen
 * on 127.0.0.1 only. Replies come from the data file, or from what was posted since start. Every
 * licence call is refused. Each mail received is written to the mail folder as <n>.eml. With an
 * owner process id it stops when that process has ended.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

/// <summary>
/// Serves the program's HTTP calls and SMTP mail on loopback from one in-memory JSON tree read from
/// the data file; posts change only that tree and nothing is written back to the file. Each HTTP
/// request runs on its own task, but Answer runs under the gate lock, which also numbers mail. A
/// thrown Refused sets the reply status, any other exception gives 500, and the message returns as
/// JSON. Order ids continue from the highest in the data file, and mail numbers continue from the
/// .eml files already in the folder.
/// </summary>
static class Program
{
    static JsonObject data;
    static string mailDir;
    static int httpPort, mailCount, nextOrderId = 1000;
    static readonly object gate = new object();

    static void Main(string[] args)
    {
        httpPort = int.Parse(args[0]);
        int smtpPort = int.Parse(args[1]);
        data = JsonNode.Parse(File.ReadAllText(args[2])).AsObject();
        mailDir = args[3];
        nextOrderId = data["orders"].AsArray().Select(o => (int)o["id"]).DefaultIfEmpty(nextOrderId).Max();
        Directory.CreateDirectory(mailDir);
        mailCount = Directory.GetFiles(mailDir, "*.eml").Length;
        if (args.Length > 4)
            Task.Run(async () => { while (Alive(int.Parse(args[4]))) await Task.Delay(1000); Environment.Exit(0); });

        var smtp = new TcpListener(IPAddress.Loopback, smtpPort);
        smtp.Start();
        Task.Run(async () => { while (true) { var c = await smtp.AcceptTcpClientAsync(); _ = Task.Run(() => Mail(c)); } });

        var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
        http.Start();
        Console.WriteLine("web services on 127.0.0.1:" + httpPort + ", mail on 127.0.0.1:" + smtpPort);
        while (true)
        {
            var ctx = http.GetContext();
            Task.Run(() => Serve(ctx));
        }
    }

    static bool Alive(int pid)
    {
        try { return !Process.GetProcessById(pid).HasExited; }
        catch (ArgumentException) { return false; }
    }

    static void Serve(HttpListenerContext ctx)
    {
        int status = 200;
        byte[] reply;
        string type = "application/json";
        try
        {
            string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            JsonNode req = string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body);
            string path = ctx.Request.Url.AbsolutePath.Trim('/');
            object answer;
            lock (gate) answer = Answer(ctx.Request.HttpMethod, path, req);
            if (answer is byte[] bytes) { reply = bytes; type = "application/zip"; }
            else reply = Encoding.UTF8.GetBytes(((JsonNode)answer).ToJsonString());
        }
        catch (Exception ex)
        {
            status = ex is Refused r ? r.Status : 500;
            reply = Encoding.UTF8.GetBytes(new JsonObject { ["message"] = ex.Message }.ToJsonString());
        }
        Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + status);
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = type;
        ctx.Response.ContentLength64 = reply.Length;
        ctx.Response.OutputStream.Write(reply, 0, reply.Length);
        ctx.Response.Close();
    }

    // One reply per path the program calls; any other path is refused with 404.
    static object Answer(string method, string path, JsonNode req)
    {
        int store = path.IndexOf("wp-json/wc/v3/orders");
        if (store >= 0)
            return Orders(method, path.Substring(store + 20).Trim('/'), req);
        if (path.StartsWith("files/"))
            return Zip(path.Substring(6));
        switch (path)
        {
            case "api/get-standard-attribute":
                return List(data[(string)req["type"] == "AttributeSet" ? "attributeSets" : "attributeTypes"]);
            case "api/get-item-list":
                return List(new JsonArray(Catalogue().Where(f => (string)f["type"] == (string)req["type"])
                    .Select(f => { var e = f.DeepClone().AsObject(); e.Remove("content"); return (JsonNode)e; }).ToArray()));
            case "api/get-file":
                var file = Catalogue().FirstOrDefault(f => (string)f["_id"] == (string)req["file_id"]);
                if (file == null) return Result(false, "No such file.");
                var reply = Result(true, "");
                reply["flag"] = true;
                reply["url"] = "http://127.0.0.1:" + httpPort + "/files/" + Path.GetFileNameWithoutExtension((string)file["file_name"]) + ".zip";
                reply["img_base_url"] = "http://127.0.0.1:" + httpPort + "/images/";
                return reply;
            case "api/get-list":
                return List(Page(data[(string)req["type"] == "brand" ? "brands" : "manufacturers"], req));
            case "api/get-category":
                return List(Page(data["categories"], req));
            case "api/get-vendors":
                return data["vendors"].DeepClone();
            case "api/license-activation":
            case "api/license-verification":
                return Result(false, "The licence key is not valid.");
            case "api/get-user-subscriptions":
                return List(new JsonArray(Subscriptions().Where(s => (string)s["flag"] != "1" && (int)s["source"] == (int)req["source"])
                    .Select(s => s.DeepClone()).ToArray()));
            case "api/update-subscription":
                var entry = Subscriptions().FirstOrDefault(s => (int)s["id"] == (int)req["id"]);
                if (entry == null) return Result(false, "No such subscription.");
                entry["order_id"] = ((int)req["order_id"]).ToString();
                entry["flag"] = "1";
                return Result(true, "Subscription updated.");
            case "api/subscribe-product":
                var sub = Subscriptions().FirstOrDefault(s => (string)s["user_email"] == (string)req["user_email"] && (string)s["series_code"] == (string)req["series_code"]);
                if (sub == null)
                {
                    sub = new JsonObject { ["id"] = Subscriptions().Select(s => (int)s["id"]).DefaultIfEmpty(0).Max() + 1,
                        ["user_email"] = (string)req["user_email"], ["series_code"] = (string)req["series_code"], ["order_id"] = "0", ["order_qty"] = 1 };
                    Subscriptions().Add(sub);
                }
                sub["status"] = ((int)req["status"]).ToString();
                sub["source"] = (int)req["source"];
                sub["flag"] = "0";
                // The web store's own posts also carry the web order of the subscription.
                if (req["order_id"] != null) sub["order_id"] = ((int)req["order_id"]).ToString();
                return Result(true, "Subscription saved.");
            case "api/Items":
                return new JsonObject { ["items"] = data["fastbound"].DeepClone() };
        }
        throw new Refused(404, "No such path.");
    }

    static JsonArray Catalogue() => data["catalogue"].AsArray();
    static JsonArray Subscriptions() => data["subscriptions"].AsArray();
    static JsonObject Result(bool success, string message) => new JsonObject { ["success"] = success, ["message"] = message };
    static JsonObject List(JsonNode list) { var r = Result(true, ""); r["data"] = list.DeepClone(); return r; }

    // The store's orders: list (GET), create (POST), read, update (PUT or POST) and delete one.
    static JsonNode Orders(string method, string rest, JsonNode req)
    {
        var orders = data["orders"].AsArray();
        if (rest.Length == 0)
        {
            // Returns every stored order in one reply and reads no query parameters, whereas the
            // WooCommerce REST API pages its order list, ten per page by default.
            if (method == "GET") return orders.DeepClone();
            var order = req.DeepClone().AsObject();
            order["id"] = ++nextOrderId;
            orders.Add(order);
            return order.DeepClone();
        }
        var found = orders.FirstOrDefault(o => ((int)o["id"]).ToString() == rest);
        if (found == null) throw new Refused(404, "Invalid ID.");
        if (method == "DELETE") orders.Remove(found);
        else if (method != "GET")
            foreach (var field in req.AsObject()) found[field.Key] = field.Value?.DeepClone();
        return found.DeepClone();
    }

    // One page of a list: the items from offset, at most limit of them.
    static JsonArray Page(JsonNode list, JsonNode req)
    {
        int offset = (int?)req["offset"] ?? 0, limit = (int?)req["limit"] ?? int.MaxValue;
        return new JsonArray(list.AsArray().Skip(offset).Take(limit).Select(n => n.DeepClone()).ToArray());
    }

    // A catalogue file as the service ships it: <name>.zip holding <name>.json.
    static byte[] Zip(string file)
    {
        string name = Path.GetFileNameWithoutExtension(file);
        var entry = Catalogue().FirstOrDefault(f => Path.GetFileNameWithoutExtension((string)f["file_name"]) == name)
            ?? throw new Refused(404, "No such file.");
        var ms = new MemoryStream();
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
        using (var w = new StreamWriter(zip.CreateEntry(name + ".json").Open()))
            w.Write(entry["content"].ToJsonString());
        return ms.ToArray();
    }

    // A plain SMTP receiver: each message's text (headers and body) goes to <mailFolder>/<n>.eml.
    static async Task Mail(TcpClient client)
    {
        using (client)
        using (var s = client.GetStream())
        {
            var r = new StreamReader(s, Encoding.ASCII);
            var w = new StreamWriter(s, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            await w.WriteLineAsync("220 127.0.0.1 mail stand-in");
            string line;
            while ((line = await r.ReadLineAsync()) != null)
            {
                string cmd = line.Split(' ')[0].ToUpperInvariant();
                if (cmd == "QUIT") { await w.WriteLineAsync("221 bye"); break; }
                // Any command but DATA and QUIT is answered 250, and DATA is taken at any point,
                // whereas an SMTP server following RFC 5321 refuses DATA until a MAIL and an RCPT
                // have been accepted.
                if (cmd != "DATA") { await w.WriteLineAsync("250 OK"); continue; }
                await w.WriteLineAsync("354 end with <CRLF>.<CRLF>");
                var msg = new StringBuilder();
                while ((line = await r.ReadLineAsync()) != null && line != ".")
                    msg.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                int n;
                lock (gate) n = ++mailCount;
                string file = Path.Combine(mailDir, n + ".eml");
                File.WriteAllText(file + ".part", msg.ToString());
                File.Move(file + ".part", file);
                await w.WriteLineAsync("250 queued as " + n);
            }
        }
    }
}

// A reply other than success: the status code and the message the caller reads.
class Refused : Exception
{
    public readonly int Status;
    public Refused(int status, string message) : base(message) { Status = status; }
}
