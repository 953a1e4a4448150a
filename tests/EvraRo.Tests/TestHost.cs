/*
 * The program as Program.cs joins it, on a PostgreSQL database of the tests' own (made anew each
 * run), with the SMS gateway stand-in in-process and the SMTP stand-in as a node process. One
 * instance serves every test class; helpers sign in, post forms with their anti-forgery token and
 * reach the database and the program's services.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using EvraRo.DataLayer.Context;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvraRo.Tests
{
    /// <summary>
    /// Every class marked [Collection("web")] shares one EvraRoFactory, so the gateway start, the
    /// node process and the database drop in its constructor happen once per run. The assembly
    /// attribute above turns off parallel test runs, so the tests take turns on the shared
    /// database.
    /// </summary>
    [CollectionDefinition("web")]
    public class WebCollection : ICollectionFixture<EvraRoFactory>
    {
    }

    public class EvraRoFactory : WebApplicationFactory<Program>
    {
        /// <summary>
        /// Root is computed once, when the type is initialized, and is used to find both the
        /// certificate pair and the node script.
        /// </summary>
        public static readonly string Root = FindRoot();
        public readonly WebApplication Gateway;
        public readonly string GatewayUrl;
        /// <summary>
        /// MailDir is a fresh temporary directory for each factory; it is handed to the node
        /// process as SMTP_DIR.
        /// </summary>
        public readonly string MailDir = Directory.CreateTempSubdirectory("evraro-mail").FullName;
        private readonly Process _smtp;

        public EvraRoFactory()
        {
            // The same certificate and key files serve both the gateway's HTTPS endpoint and the
            // node SMTP process.
            string cert = Path.Combine(Root, ".certs", "localhost.crt"), key = Path.Combine(Root, ".certs", "localhost.key");
            // Port 0 lets Kestrel pick a free port, so the real address is known only after
            // StartAsync, through Gateway.Urls; that is why GatewayUrl is set after the start.
            Gateway = SmsGateway.GatewayServer.Build(new[] { "--urls", "https://127.0.0.1:0",
                "--Kestrel:Certificates:Default:Path=" + cert, "--Kestrel:Certificates:Default:KeyPath=" + key });
            Gateway.StartAsync().GetAwaiter().GetResult();
            GatewayUrl = Gateway.Urls.First();

            // Unlike Kestrel, the node process needs its port number up front, so a free one is
            // chosen here and passed in as SMTP_PORT.
            int smtpPort = FreePort();
            _smtp = Process.Start(new ProcessStartInfo("node", Path.Combine(Root, "stubs", "smtp", "server.js"))
            {
                RedirectStandardOutput = true,
                Environment = { ["SMTP_PORT"] = smtpPort.ToString(), ["SMTP_DIR"] = MailDir, ["SMTP_CERT"] = cert, ["SMTP_KEY"] = key }
            });
            // This blocks the constructor until the node process writes its first line of standard
            // output.
            _smtp.StandardOutput.ReadLine();

            // EVRARO_TEST_DB overrides the database name; without it the name is evraro_test.
            string database = Environment.GetEnvironmentVariable("EVRARO_TEST_DB") ?? "evraro_test";
            var connection = "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=";
            // The drop runs from the maintenance database "postgres", because a database cannot be
            // dropped while connected to it; WITH (FORCE) ends any sessions still open on it.
            using (var admin = new NpgsqlConnection(connection + "postgres"))
            {
                admin.Open();
                new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{database}\" WITH (FORCE)", admin).ExecuteNonQuery();
            }
            // Double underscores map to configuration sections such as
            // ConnectionStrings:MyCmsContext. These variables must be set before the program's
            // host is built, which WebApplicationFactory does on the first use of Services or
            // CreateClient, after this constructor.
            Environment.SetEnvironmentVariable("ConnectionStrings__MyCmsContext", connection + database);
            Environment.SetEnvironmentVariable("SmsGateway__Address", GatewayUrl + "/soap/v1.asmx");
            Environment.SetEnvironmentVariable("SmsGateway__IntervalSeconds", "1");
            Environment.SetEnvironmentVariable("Smtp__Host", "localhost");
            Environment.SetEnvironmentVariable("Smtp__Port", smtpPort.ToString());
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            // If no directory above the binaries holds EvraRo.sln, dir.Parent eventually becomes
            // null and the loop throws.
            while (!File.Exists(Path.Combine(dir.FullName, "EvraRo.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }

        private static int FreePort()
        {
            // Binding to port 0 makes the operating system assign a free port; the listener is
            // stopped at once so that node can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Disposal runs in this order: first the program host through base, then the node process
        /// if it is still running, then the gateway.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (!_smtp.HasExited)
                _smtp.Kill();
            Gateway.StopAsync().GetAwaiter().GetResult();
        }

        public HttpClient Client()
        {
            // Redirects are not followed, so tests can check the 302 status and the Location
            // header themselves. The client's default cookie handling keeps the sign-in and
            // anti-forgery cookies between its requests.
            return CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        }

        /// <summary>
        /// A client signed in through the /Login form (the seeded admin by default).
        /// </summary>
        public async Task<HttpClient> SignIn(string userName = "admin", string password = "admin123")
        {
            var client = Client();
            var response = await PostForm(client, "/Login", new() { ["UserName"] = userName, ["Password"] = password });
            // A successful sign-in must answer with a redirect; wrong credentials fail the calling
            // test here.
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            return client;
        }

        /// <summary>
        /// A client signed in as a new user of store 1 that holds no role, so no permission.
        /// </summary>
        public async Task<HttpClient> SignInWithoutRoles()
        {
            // A random eight-character hex suffix keeps the name unique, since one database serves
            // every test in the run.
            string name = "noroles" + Guid.NewGuid().ToString("N")[..8];
            Db(db =>
            {
                // The password is stored in PasswordHelper's MD5 form, so /Login accepts "pw". No
                // role rows are added for this user.
                db.Users.Add(new EvraRo.DataLayer.Enteties.User.User { UserName = name, Password = EvraRo.Core.Security.PasswordHelper.EncodePasswordMd5("pw"), IsActive = true, StoreId = 1 });
                return db.SaveChanges();
            });
            return await SignIn(name, "pw");
        }

        public static string Token(string html)
        {
            // The pattern depends on the exact attribute order: name, then type, then value. A
            // page without the hidden input yields an empty string, because Groups[1].Value of a
            // failed match is empty.
            return Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        }

        /// <summary>
        /// Opens the form page, then posts the fields with its anti-forgery token to postUrl (the
        /// form page itself when null).
        /// </summary>
        public async Task<HttpResponseMessage> PostForm(HttpClient client, string formUrl, Dictionary<string, string> fields, string postUrl = null)
        {
            string page = await client.GetStringAsync(formUrl);
            var values = fields.ToList();
            // The token is appended after the caller's fields; the same client posts, so the
            // anti-forgery cookie from the GET goes with the form.
            values.Add(new("__RequestVerificationToken", Token(page)));
            return await client.PostAsync(postUrl ?? formUrl, new FormUrlEncodedContent(values));
        }

        public T Db<T>(Func<MyCmsContext, T> work)
        {
            // Each call gets its own scope and therefore a fresh context, which is disposed when
            // work returns. Query results must be materialized inside work.
            using var scope = Services.CreateScope();
            return work(scope.ServiceProvider.GetRequiredService<MyCmsContext>());
        }
    }
}
