// Stand-in for the B2B e-invoicing hub and its sign-in, for running and testing the GALVERIO library.
// It keeps in memory the documents it is sent, with their HUB and SDI events and their messages;
// users, companies and receipts come from the JSON data file named by --data (hub-data.json by default).
// Sign-in is a plain stand-in: the data file's users, nothing more.
// Times on the wire are Unix milliseconds; errors answer {status, code, timestamp, message, subErrors}.
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using Microsoft.AspNetCore.Mvc;

B2BHub.Hub.Create(args).Run();

namespace B2BHub
{
    public static class Hub
    {
        //documents in a list answer at most this many a page
        const int PageSize = 2;

        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            var data = JsonNode.Parse(File.ReadAllText(app.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "hub-data.json")));
            var companies = data["companies"].AsArray();
            var receipts = data["receipts"].AsArray();
            var tokens = new HashSet<string>();
            var docs = new Dictionary<string, Doc>();
            long sdiCounter = 0;

            JsonNode Company(string id) => companies.FirstOrDefault(c => (string)c["id"] == id);

            app.Use(async (ctx, next) =>
            {
                string auth = ctx.Request.Headers.Authorization.ToString();
                bool valid;
                lock (tokens) valid = auth.StartsWith("Bearer ") && tokens.Contains(auth[7..]);
                if (valid || ctx.Request.Path == "/auth/login") await next();
                else await Error(401, "Token non valido o scaduto").ExecuteAsync(ctx);
            });

            app.MapPost("/auth/login", (JsonObject body) =>
            {
                if (!data["users"].AsArray().Any(u => (string)u["id"] == (string)body["id"] && (string)u["secret"] == (string)body["secret"]))
                    return Error(401, "Credenziali non valide");
                string token = Guid.NewGuid().ToString("N");
                lock (tokens) tokens.Add(token);
                return Results.Json(new { token, version = (string)data["version"] });
            });

            app.MapPost("/auth/logout", (HttpContext ctx) =>
            {
                lock (tokens) tokens.Remove(ctx.Request.Headers.Authorization.ToString()[7..]);
                return Results.Ok();
            });

            app.MapGet("/companies", (string taxId, string vatNumber, string taxRegion, long? modifiedSince) =>
                companies.Where(c => Match(c["identifier"], "taxId", taxId) && Match(c["identifier"], "vatNumber", vatNumber)
                                     && Match(c["identifier"], "taxRegion", taxRegion)
                                     && (modifiedSince == null || (long)c["status"]["modifiedAt"] >= modifiedSince)).ToList());

            app.MapPost("/invoices", (JsonObject body, HttpContext ctx) =>
            {
                string content = (string)body["content"], senderId = (string)body["senderId"];
                var sender = Company(senderId);
                var subErrors = new List<object>();
                if (string.IsNullOrEmpty(content)) subErrors.Add(SubError("content", content, "il contenuto non puo' essere vuoto"));
                if (sender == null) subErrors.Add(SubError("senderId", senderId, "mittente sconosciuto sull'hub"));
                if (subErrors.Count > 0) return Error(400, "Documento non valido", subErrors.ToArray());
                byte[] bytes = Convert.FromBase64String(content);
                var doc = new Doc { Upload = body, Content = content, Size = bytes.Length };
                try
                {
                    var header = XDocument.Load(new MemoryStream(bytes)).Descendants().First(e => e.Name.LocalName == "DatiGeneraliDocumento");
                    doc.DocId = header.Elements().First(e => e.Name.LocalName == "Numero").Value;
                    doc.DocDate = header.Elements().First(e => e.Name.LocalName == "Data").Value;
                }
                catch (Exception) { } //not a FatturaPA document (a CSV, say): no number nor date
                lock (docs)
                {
                    //a hubId in the body replaces that document: the retry
                    doc.HubId = body["hubId"] != null && docs.ContainsKey((string)body["hubId"]) ? (string)body["hubId"] : Guid.NewGuid().ToString();
                    doc.SdiId = (++sdiCounter).ToString();
                    doc.SdiFile = $"IT{(string)sender["identifier"]?["vatNumber"]}_{doc.SdiId}.xml";
                    doc.SenderName = (string)sender["details"]?["description"];
                    doc.RecipientName = (string)Company((string)body["recipientId"])?["details"]?["description"];
                    string appName = ctx.Request.Headers["ApplicationVersion"];
                    doc.AddHub("UPLOADED", "Documento caricato sull'hub", "HUB", appName);
                    doc.AddSdi("DELIVERED", "Consegnato al destinatario");
                    if ((string)body["extraData"]?["cctAutoUpload"] == "true") doc.AddHub("CCT_UPLOADED", "Inviato in conservazione al caricamento", "CCT", appName);
                    docs[doc.HubId] = doc;
                }
                return Results.Json(new { hubId = doc.HubId });
            });

            app.MapGet("/invoices", (string senderId, string recipientId, string currentStatusName, string docId, string docDate,
                                     long? fromTimestamp, string continuationToken) =>
            {
                List<JsonObject> all;
                lock (docs) all = docs.Values.Select(d => d.Item()).Where(i =>
                    Match(i, "senderId", senderId) && Match(i, "recipientId", recipientId) && Match(i, "currentStatusName", currentStatusName)
                    && Match(i, "docId", docId) && Match(i, "docDate", docDate)
                    && (fromTimestamp == null || (long)i["lastTimestamp"] > fromTimestamp)).ToList();
                int from = int.Parse(continuationToken ?? "0");
                var page = all.Skip(from).Take(PageSize).ToList();
                bool hasNext = from + PageSize < all.Count;
                return Results.Json(new
                {
                    _embedded = new { invoiceList = page },
                    page = new { size = page.Count, hasNext, continuationToken = hasNext ? (from + PageSize).ToString() : null, number = from / PageSize },
                    _links = new { self = new { href = "/invoices" } }
                });
            });

            //runs act on the document, or answers 404 when the hub does not hold it
            IResult WithDoc(string hubId, Func<Doc, IResult> act)
            {
                lock (docs) return docs.TryGetValue(hubId, out var d) ? act(d) : NotFound(hubId);
            }

            app.MapGet("/invoices/{hubId}", (string hubId) => WithDoc(hubId, d =>
            {
                var detail = d.Item();
                detail["messages"] = Array(d.Messages);
                detail["currentStatus"] = d.Hub.Last().DeepClone();
                detail["status"] = new JsonObject { ["HUB"] = Array(d.Hub), ["SDI"] = Array(d.Sdi) };
                return Results.Json(detail);
            }));

            app.MapGet("/invoices/{hubId}/messages/{notificationId}", (string hubId, string notificationId) => WithDoc(hubId, d =>
                d.MessageContent.TryGetValue(notificationId, out var xml) ? Results.Text(xml, "application/xml") : NotFound(hubId + "/" + notificationId)));

            app.MapPost("/invoices/download", ([FromBody] string[] hubIds) =>
            {
                lock (docs)
                    return hubIds.Where(docs.ContainsKey).Select(id => new { hubId = id, fileName = (string)docs[id].Upload["fileName"], content = docs[id].Content }).ToList();
            });

            //the recipient's outcome: a new ext (SDI) status and, for accept and reject, a message
            IResult Outcome(string hubId, string status, string description, string outcome) => WithDoc(hubId, d =>
            {
                d.AddSdi(status, description);
                if (outcome != null) d.AddMessage(outcome, description);
                return Results.Ok();
            });
            app.MapPost("/invoices/{hubId}/confirm", (string hubId) =>
                Outcome(hubId, "AUTHORIZING_UPLOAD_FOR_OTHER_RECIPIENT", "Download confermato dal destinatario", null));
            app.MapPost("/invoices/{hubId}/accept", (string hubId) =>
                Outcome(hubId, "ACCEPTED_RESPONSE_UPLOADED", "Accettazione", "EC01"));
            app.MapPost("/invoices/{hubId}/reject", (string hubId, JsonObject body) =>
                Outcome(hubId, "REJECTED_RESPONSE_UPLOADED", (string)body["description"], "EC02"));
            app.MapPost("/invoices/{hubId}/cct", (string hubId, JsonObject body, HttpContext ctx) => WithDoc(hubId, d =>
            {
                d.AddHub("CCT_UPLOADED", $"Inviato in conservazione: registrazione {body["registrationNumber"]} del "
                         + $"{DateTimeOffset.FromUnixTimeMilliseconds((long)body["registrationDate"]):yyyy-MM-dd}, esercizio {body["fiscalYear"]}",
                         "CCT", ctx.Request.Headers["ApplicationVersion"]);
                return Results.Ok();
            }));

            app.MapGet("/receipts", (string ownerId, long? fromTimestamp) =>
                receipts.Where(r => Match(r, "ownerId", ownerId) && (fromTimestamp == null || (long)r["lastTimestamp"] >= fromTimestamp))
                        .Select(r => { var o = r.DeepClone().AsObject(); o.Remove("content"); return o; }).ToList());

            app.MapGet("/receipts/{hubId}/content", (string hubId) =>
            {
                var receipt = receipts.FirstOrDefault(r => (string)r["hubId"] == hubId);
                return receipt == null ? NotFound(hubId) : Results.Text((string)receipt["content"], "application/xml");
            });

            return app;
        }

        static bool Match(JsonNode node, string key, string value) => value == null || (string)node?[key] == value;

        static JsonArray Array(IEnumerable<JsonObject> items) => new(items.Select(i => i.DeepClone()).ToArray());

        static object SubError(string field, string rejectedValue, string message) =>
            new { @object = "invoice", field, rejectedValue, message };

        static IResult NotFound(string id) => Error(404, $"Documento {id} non trovato sull'hub");

        static IResult Error(int status, string message, params object[] subErrors) =>
            Results.Json(new { status, code = ((HttpStatusCode)status).ToString(), timestamp = Doc.Now(), message, subErrors }, statusCode: status);
    }

    //a document kept by the hub, with its events and messages
    class Doc
    {
        public JsonObject Upload;
        public string HubId, Content, SdiId, SdiFile, DocId, DocDate, SenderName, RecipientName;
        public long Size, LastTimestamp;
        public List<JsonObject> Hub = new(), Sdi = new(), Messages = new();
        public Dictionary<string, string> MessageContent = new();

        public static long Now() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        void Add(List<JsonObject> events, JsonObject e)
        {
            events.ForEach(o => o["current"] = false);
            e["hubId"] = HubId;
            e["timestamp"] = LastTimestamp = Now();
            e["current"] = true;
            events.Add(e);
        }

        public void AddHub(string name, string description, string source, string appName) => Add(Hub, new JsonObject
        {
            ["name"] = name, ["description"] = description, ["eventSource"] = source, ["appName"] = appName,
            ["fileSize"] = Size, ["hubName"] = SdiFile, ["extId"] = SdiId
        });

        public void AddSdi(string name, string description) => Add(Sdi, new JsonObject
        {
            ["name"] = name, ["code"] = description, ["eventSource"] = "SDI", ["statusId"] = SdiId
        });

        //the recipient's outcome (EsitoCommittente), kept as a message on the document
        public void AddMessage(string outcome, string description)
        {
            string id = (Messages.Count + 1).ToString();
            string xml = new XElement("EsitoCommittente", new XElement("IdentificativoSdI", SdiId),
                                      new XElement("Esito", outcome), new XElement("Descrizione", description)).ToString();
            MessageContent[id] = xml;
            Messages.Add(new JsonObject
            {
                ["notificationId"] = id, ["name"] = $"{Path.GetFileNameWithoutExtension(SdiFile)}_EC_{id.PadLeft(3, '0')}.xml",
                ["type"] = "EC", ["sdiType"] = outcome, ["description"] = description, ["sdiId"] = SdiId,
                ["size"] = Encoding.UTF8.GetByteCount(xml), ["timestamp"] = LastTimestamp = Now()
            });
        }

        //the document as a list answers it (the Invoice model)
        public JsonObject Item()
        {
            var item = Upload.DeepClone().AsObject();
            foreach (var key in new[] { "content", "extraData", "attachments", "notifications" }) item.Remove(key);
            item["hubId"] = HubId;
            item["sdiId"] = SdiId;
            item["docId"] = DocId;
            item["docDate"] = DocDate;
            item["format"] = Path.GetExtension((string)Upload["fileName"]).TrimStart('.').ToUpperInvariant();
            item["senderName"] = SenderName;
            item["recipientName"] = RecipientName;
            item["receiptDate"] = Sdi[0]["timestamp"].ToString();
            item["lastTimestamp"] = LastTimestamp;
            item["active"] = true;
            item["currentStatusName"] = Sdi.Last()["name"].DeepClone();
            item["currentStatusTimestamp"] = Sdi.Last()["timestamp"].DeepClone();
            item["currentStatusDescription"] = Sdi.Last()["code"].DeepClone();
            item["messageCount"] = Messages.Count;
            return item;
        }
    }
}
