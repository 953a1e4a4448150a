/*
 * Signs in through the shared EvraRoFactory and drives the Amperes, Stores, SystemMessages and
 * QRCodes pages with form posts. Each outcome is checked twice: in the returned HTML, and directly
 * in the database through _factory.Db. The tests find their own rows by a value they made unique:
 * a random price, a Guid-based title, a free QR number or a customer type of their own. They never
 * rely on row counts. NewCustomerType, FreeCode and AddCode write QR rows straight to the database
 * so the GetNewQR and ExportExcell tests start from a known state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using EvraRo.DataLayer.Enteties.Customer;
using EvraRo.DataLayer.Enteties.QRCode;
using Xunit;

namespace EvraRo.Tests
{
    /// <summary>
    /// xUnit runs tests that share this collection name one after another, not in parallel, so
    /// their changes to the database do not interleave.
    /// </summary>
    [Collection("web")]
    public class AmperesStoresMessagesQrTests
    {
        private readonly EvraRoFactory _factory;

        public AmperesStoresMessagesQrTests(EvraRoFactory factory)
        {
            _factory = factory;
        }

        [Fact]
        public async Task AmperesListCreateEditDetailsDelete()
        {
            var client = await _factory.SignIn();
            // Random.Next excludes its upper bound, so the price lies between 1,000,000 and
            // 8,999,999. The create form posts no id, so the next line finds the new row by this
            // price.
            decimal buy = Random.Shared.Next(1_000_000, 9_000_000);
            var response = await _factory.PostForm(client, "/Amperes/Create", new() { ["BuyPric"] = buy.ToString(), ["SellPric"] = "2000000", ["CreateDate"] = "2024-01-02 10:00" });
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            int id = _factory.Db(db => db.Ampere.Single(a => a.BuyPric == buy).AmpereId);
            Assert.Contains($"/Amperes/Details/{id}", await client.GetStringAsync("/Amperes"));

            // The prices are posted with thousands separators. The Details check below expects
            // 2,500,000 shown in the same grouped form.
            var edit = new Dictionary<string, string> { ["AmpereId"] = id.ToString(), ["BuyPric"] = "1,500,000", ["SellPric"] = "2,500,000", ["CreateDate"] = "2024-01-02 10:00" };
            Assert.Equal(HttpStatusCode.Redirect, (await _factory.PostForm(client, $"/Amperes/Edit/{id}", edit)).StatusCode);
            Assert.Contains("2,500,000", await client.GetStringAsync($"/Amperes/Details/{id}"));

            // A route id other than the posted id is refused and saves nothing.
            edit["SellPric"] = "1";
            // The request goes to the route of id + 1, while AmpereId in the body is still id. The
            // NotFound status and the unchanged 2,500,000 on the next line together show that
            // nothing was saved.
            Assert.Equal(HttpStatusCode.NotFound, (await _factory.PostForm(client, $"/Amperes/Edit/{id}", edit, $"/Amperes/Edit/{id + 1}")).StatusCode);
            Assert.Equal(2_500_000m, _factory.Db(db => db.Ampere.Single(a => a.AmpereId == id).SellPric));

            // Amperes are removed outright, so the row is gone afterwards. Stores below only get
            // IsDelete set.
            await _factory.PostForm(client, $"/Amperes/Delete/{id}", new());
            Assert.False(_factory.Db(db => db.Ampere.Any(a => a.AmpereId == id)));
        }

        [Fact]
        public async Task StoresListCreateEditAndSoftDelete()
        {
            var client = await _factory.SignIn();
            // Eight hex digits of a new Guid make a title that no other row is likely to share, so
            // Single can pick this store by its title.
            string title = "store-" + Guid.NewGuid().ToString("N")[..8];
            var fields = new Dictionary<string, string> { ["Title"] = title, ["Address"] = "a", ["Phone"] = "021", ["Responsible"] = "r", ["Mobile"] = "0912", ["IsDelete"] = "false" };
            Assert.Equal(HttpStatusCode.Redirect, (await _factory.PostForm(client, "/Stores/Create", fields)).StatusCode);
            int id = _factory.Db(db => db.Store.Single(s => s.Title == title).StoreId);
            Assert.Contains(title, await client.GetStringAsync("/Stores"));

            fields["StoreId"] = id.ToString();
            // The compound assignment also updates title, so the list check after the edit looks
            // for the new name.
            fields["Title"] = title += "-e";
            await _factory.PostForm(client, $"/Stores/Edit/{id}", fields);
            Assert.Contains(title, await client.GetStringAsync("/Stores"));

            await _factory.PostForm(client, $"/Stores/Delete/{id}", new());
            // This is a soft delete: the row stays with IsDelete true, and the list page no longer
            // shows its title.
            Assert.True(_factory.Db(db => db.Store.Single(s => s.StoreId == id).IsDelete));
            Assert.DoesNotContain(title, await client.GetStringAsync("/Stores"));
        }

        [Fact]
        public async Task SystemMessagesListCreateEditDetails()
        {
            var client = await _factory.SignIn();
            string title = "msg-" + Guid.NewGuid().ToString("N")[..8];
            // MsgCode is always 77, so the row is found again by its unique Title. Other messages
            // with the same code do not get in the way.
            var fields = new Dictionary<string, string> { ["MsgCode"] = "77", ["Title"] = title, ["Message"] = "متن اول" };
            Assert.Equal(HttpStatusCode.Redirect, (await _factory.PostForm(client, "/SystemMessages/Create", fields)).StatusCode);
            int id = _factory.Db(db => db.SystemMessages.Single(m => m.Title == title).Id);
            Assert.Contains(title, await client.GetStringAsync("/SystemMessages"));

            fields["Id"] = id.ToString();
            fields["Message"] = "متن دوم";
            await _factory.PostForm(client, $"/SystemMessages/Edit/{id}", fields);
            // After the edit, the Details page must show the new Message text.
            Assert.Contains("متن دوم", await client.GetStringAsync($"/SystemMessages/Details/{id}"));
        }

        [Fact]
        public async Task QrCodesListCreateEditDelete()
        {
            var client = await _factory.SignIn();
            string form = await client.GetStringAsync("/QRCodes/Create");
            // The Create page pre-fills the QR input with a number. The regex takes its digits,
            // and the next assertion checks that no saved code already uses it.
            decimal code = decimal.Parse(Regex.Match(form, "name=\"QR\" value=\"(\\d+)\"").Groups[1].Value);
            Assert.False(_factory.Db(db => db.QRCode.Any(q => q.QR == code)));

            var fields = new Dictionary<string, string> { ["QR"] = code.ToString(), ["Status"] = "false", ["CustomerTypeId"] = "1" };
            Assert.Equal(HttpStatusCode.Redirect, (await _factory.PostForm(client, "/QRCodes/Create", fields)).StatusCode);
            long id = _factory.Db(db => db.QRCode.Single(q => q.QR == code).ID);
            Assert.Contains($"/QRCodes/Details/{id}", await client.GetStringAsync("/QRCodes"));

            fields["ID"] = id.ToString();
            // The edit flips Status from false to true, and that change is what the database check
            // looks for.
            fields["Status"] = "true";
            await _factory.PostForm(client, $"/QRCodes/Edit/{id}", fields);
            Assert.True(_factory.Db(db => db.QRCode.Single(q => q.ID == id).Status));
            Assert.Contains(code.ToString(), await client.GetStringAsync($"/QRCodes/Details/{id}"));

            // Like amperes, QR codes are hard-deleted: no row with the id remains.
            await _factory.PostForm(client, $"/QRCodes/Delete/{id}", new());
            Assert.False(_factory.Db(db => db.QRCode.Any(q => q.ID == id)));
        }

        /// <summary>
        /// A customer type of its own lets a QR test count only its own codes. The type's id is
        /// read back after SaveChanges has filled it.
        /// </summary>
        private int NewCustomerType()
        {
            return _factory.Db(db =>
            {
                var type = new CustomerType { Title = "qr-" + Guid.NewGuid().ToString("N")[..8], CreateDate = DateTime.Now, UserId = 1 };
                db.CustomerType.Add(type);
                db.SaveChanges();
                return type.CustomerTypeId;
            });
        }

        /// <summary>
        /// Returns the first number from `from` to `from` + 8999 that has no QRCode row, checked
        /// inside one Db call. For `from` = 1000 it scans 1000 through 9999. If every number in
        /// that range is taken, First throws.
        /// </summary>
        private decimal FreeCode(int from)
        {
            return _factory.Db(db => Enumerable.Range(from, 9000).Select(n => (decimal)n).First(n => !db.QRCode.Any(q => q.QR == n)));
        }

        /// <summary>
        /// Inserts the code with the given Status and customer type straight into the database and
        /// returns the number it used.
        /// </summary>
        private decimal AddCode(int from, bool status, int type)
        {
            decimal code = FreeCode(from);
            _factory.Db(db => { db.QRCode.Add(new QRCode { QR = code, Status = status, CustomerTypeId = type }); return db.SaveChanges(); });
            return code;
        }

        [Fact]
        public async Task GetNewQrKeepsAFreeOrUnusedCodeAndElseGeneratesOne()
        {
            var client = await _factory.SignIn();
            int type = NewCustomerType();
            // Posts qr together with this test's own CustomerTypeId to /GetNewQR and returns the
            // raw response text.
            async Task<string> Ask(string qr) => await (await client.PostAsync("/GetNewQR",
                new FormUrlEncodedContent(new Dictionary<string, string> { ["qr"] = qr, ["CustomerTypeId"] = type.ToString() }))).Content.ReadAsStringAsync();
            // A fresh answer is exactly five characters long and matches no saved QR. The result
            // is passed as the assertion message so a failure shows it. The length check comes
            // first, so an answer of the wrong length never reaches decimal.Parse.
            void AssertFresh(string result) => Assert.True(result.Length == 5 && !_factory.Db(db => db.QRCode.Any(q => q.QR == decimal.Parse(result))), result);

            // Formatting with 00000 pads to five digits, so a free 1000 becomes 01000. A code that
            // is not yet saved must come back unchanged.
            string free = FreeCode(1000).ToString("00000");
            Assert.Equal(free, await Ask(free));

            // A saved code whose Status is false counts as unused, so it is also returned as
            // asked.
            decimal unused = AddCode(90000, false, type);
            Assert.Equal(unused.ToString(), await Ask(unused.ToString()));

            // A code with Status true is in use, so a different, fresh code must come back. The
            // same holds for a value that is not a number, as the last line shows.
            string used = AddCode(80000, true, type).ToString();
            string other = await Ask(used);
            Assert.NotEqual(used, other);
            AssertFresh(other);

            AssertFresh(await Ask("abc"));
        }

        [Fact]
        public async Task ExportExcellSavesTheCodesItLists()
        {
            var client = await _factory.SignIn();
            int type = NewCustomerType();

            // countTxt asks for three codes, all for this test's new customer type.
            var fields = new Dictionary<string, string> { ["countTxt"] = "3", ["customerTypeIdForlistQr"] = type.ToString() };
            var response = await _factory.PostForm(client, "/QRCodes", fields, "/ExportExcell");

            Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", response.Content.Headers.ContentType.MediaType);
            // The spreadsheet content type shows a file came back. Exactly three distinct codes
            // now saved for the new type show that the codes were stored.
            Assert.Equal(3, _factory.Db(db => db.QRCode.Where(q => q.CustomerTypeId == type).Select(q => q.QR).Distinct().Count()));

            // Without the permission to create codes the user is sent to sign in and none is saved.
            response = await _factory.PostForm(await _factory.SignInWithoutRoles(), "/Login", fields, "/ExportExcell");
            // The redirect goes to /Login with the refused address as its query. The count staying
            // at 3 shows that no codes were added.
            Assert.Equal("/Login?/ExportExcell", response.Headers.Location.OriginalString);
            Assert.Equal(3, _factory.Db(db => db.QRCode.Count(q => q.CustomerTypeId == type)));
        }
    }
}
