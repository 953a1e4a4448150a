/*
 * Stand-in for the SMS gateway's SOAP 1.1 service (soap/v1.asmx) that SmsService.v1SoapClient
 * calls. It answers SendSimpleByApikey, recording each message per receptor under a new
 * increasing id, and ReceiveByApikey, handing out once the messages queued for a line; any other
 * operation gets a SOAP fault. For runs: POST /test/queue (form fields line, from, text) queues
 * an incoming message, GET /test/sent lists what was sent. State lives in memory. HTTPS address
 * and certificate come from --urls and Kestrel's usual settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace SmsGateway
{
    /// <summary>
    /// Answers SOAP 1.1 posts by the first element inside the envelope's Body. A send records one
    /// message per receptor and returns their ids. A receive removes and returns every message
    /// queued for the given line. Any other operation, or a missing Body, gets a fault with HTTP
    /// 500. Two test routes queue an incoming message from form fields and list everything sent.
    /// One in-memory Store behind a single lock holds both lists and one counter, so sent and
    /// queued messages draw ids from one increasing sequence. Send and receive answers always carry
    /// status 200 and a fixed status message.
    /// </summary>
    public class GatewayServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        // The service contract's namespace, as written in SmsService.v1Soap.
        private static readonly XNamespace Ns = "http://api.kavenegar.com/";

        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var store = new Store();

            app.MapPost("/soap/v1.asmx", async (HttpRequest request) =>
            {
                var envelope = await XDocument.LoadAsync(request.Body, LoadOptions.None, request.HttpContext.RequestAborted);
                var call = envelope.Root?.Element(Soap + "Body")?.Elements().FirstOrDefault();
                switch (call?.Name.LocalName)
                {
                    case "SendSimpleByApikey":
                        var receptors = call.Element(Ns + "receptor")?.Elements(Ns + "string").Select(e => e.Value) ?? [];
                        var ids = store.Send((string)call.Element(Ns + "sender"), (string)call.Element(Ns + "message"), receptors);
                        return Answer("SendSimpleByApikey", ids.Select(id => new XElement(Ns + "long", id)));
                    case "ReceiveByApikey":
                        var received = store.Take((string)call.Element(Ns + "lineNumber"));
                        return Answer("ReceiveByApikey", received.Select(m => new XElement(Ns + "ApiReceive",
                            new XElement(Ns + "messageid", m.Id),
                            new XElement(Ns + "message", m.Text),
                            new XElement(Ns + "sender", m.From),
                            new XElement(Ns + "receptor", m.Line),
                            new XElement(Ns + "date", m.Date))));
                    default:
                        return Xml(new XElement(Soap + "Fault",
                            new XElement("faultcode", "soap:Client"),
                            new XElement("faultstring", "Operation not supported: " + call?.Name.LocalName)), 500);
                }
            });

            app.MapPost("/test/queue", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                var id = store.Queue(form["line"], form["from"], form["text"]);
                return Results.Ok(new { id });
            });

            app.MapGet("/test/sent", () => Results.Ok(store.AllSent()));

            return app;
        }

        // <XxxResponse> holding XxxResult, status and statusmessage, in the client's DataMember order.
        private static IResult Answer(string operation, IEnumerable<XElement> result)
        {
            return Xml(new XElement(Ns + (operation + "Response"),
                new XElement(Ns + (operation + "Result"), result),
                new XElement(Ns + "status", 200),
                new XElement(Ns + "statusmessage", "تایید شد")), 200);
        }

        private static IResult Xml(XElement body, int statusCode)
        {
            var envelope = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", body));
            return Results.Text(envelope.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8", null, statusCode);
        }

        private record Sent(long Id, string Sender, string Receptor, string Message);

        private record Incoming(long Id, string Line, string From, string Text, long Date);

        private class Store
        {
            private readonly object _lock = new object();
            private readonly List<Sent> _sent = new List<Sent>();
            private readonly List<Incoming> _queued = new List<Incoming>();
            private long _lastId;

            public List<long> Send(string sender, string message, IEnumerable<string> receptors)
            {
                lock (_lock)
                {
                    var ids = new List<long>();
                    foreach (var receptor in receptors)
                    {
                        var sent = new Sent(++_lastId, sender, receptor, message);
                        _sent.Add(sent);
                        ids.Add(sent.Id);
                    }
                    return ids;
                }
            }

            public List<Sent> AllSent()
            {
                lock (_lock)
                {
                    return _sent.ToList();
                }
            }

            public long Queue(string line, string from, string text)
            {
                lock (_lock)
                {
                    var incoming = new Incoming(++_lastId, line, from, text, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
                    _queued.Add(incoming);
                    return incoming.Id;
                }
            }

            public List<Incoming> Take(string line)
            {
                lock (_lock)
                {
                    var taken = _queued.Where(m => m.Line == line).ToList();
                    _queued.RemoveAll(m => m.Line == line);
                    return taken;
                }
            }
        }
    }
}
