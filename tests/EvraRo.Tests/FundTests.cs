/*
 * Tests of store fund figures and clearings, checked both through web pages and through
 * IFundService directly. Seed builds a store, an operator holding role 1, one customer with a
 * code, that customer's orders and clearing rows in one SaveChanges, and returns the new ids.
 * Figures named "after cleared" count only orders dated strictly after the store's latest
 * clearing. Without any clearing they count every order, and sums over only-null credit come back
 * as 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using EvraRo.Core.Security;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Enteties.Customer;
using EvraRo.DataLayer.Enteties.Financial;
using EvraRo.DataLayer.Enteties.Order;
using EvraRo.DataLayer.Enteties.QRCode;
using EvraRo.DataLayer.Enteties.Store;
using EvraRo.DataLayer.Enteties.User;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace EvraRo.Tests
{
    [Collection("web")]
    public class FundTests
    {
        /// <summary>
        /// A fixed instant lets orders and clearings fall exactly on, before or after each other.
        /// </summary>
        private static readonly DateTime T = new DateTime(2020, 5, 1, 12, 0, 0);
        private readonly EvraRoFactory _factory;

        public FundTests(EvraRoFactory factory)
        {
            _factory = factory;
        }

        /// <summary>
        /// A new store with an operator (holding the admin role) and orders (time, sum, credit
        /// spent), and clearings at the given times; returns the store, operator and order ids.
        /// </summary>
        private (int store, int user, List<int> orders) Seed(string tag, (DateTime at, decimal sum, decimal? etebar)[] orders, params DateTime[] clearings)
        {
            return _factory.Db(db =>
            {
                var store = new Store { Title = "fund-" + tag };
                var user = new User { UserName = "fund-" + tag, Password = PasswordHelper.EncodePasswordMd5("pw"), IsActive = true, Nmae = "op", Family = tag, Store = store };
                var qr = new QRCode { QR = new Random().Next(100000, 999999), CustomerTypeId = 1, Status = true };
                var customer = new Customer { Mobile = 9120000000 + new Random().Next(1000000), QRCode = qr };
                // Discounts derive from the sum: the buyer's is 1% and the recommender's 2%, so a
                // 400 order gets 4 and 8.
                var rows = orders.Select(o => new Order { Store = store, User = user, Customer = customer, OrderSum = o.sum, DiscountBuyer = o.sum / 100, DiscountRecommender = o.sum / 50, Etebar = o.etebar, CreateDate = o.at }).ToList();
                db.Order.AddRange(rows);
                db.Store.Add(store);
                db.UserRoles.Add(new UserRole { User = user, RoleId = 1 });
                db.Financials.AddRange(clearings.Select(c => new Financial { Store = store, ClearedDateTime = c, ClearedDesc = "old" }));
                db.SaveChanges();
                // The ids exist only after SaveChanges has run.
                return (store.StoreId, user.UserId, rows.Select(r => r.OrderId).ToList());
            });
        }

        [Fact]
        public async Task FundPagesShowSumsAndAClearingIsSavedAndListed()
        {
            // The two sums add up to 1,234,000 + 2,345,000 = 3,579,000, the total every fund page
            // must show; one order carries 5,000 of spent credit, the other none.
            var (store, user, orders) = Seed("web", new[] { (DateTime.Now.AddDays(-3), 1234000m, (decimal?)5000m), (DateTime.Now.AddMinutes(-1), 2345000m, (decimal?)null) });
            // A store with no orders, whose operator has no sales.
            int idle = Seed("idle", new (DateTime, decimal, decimal?)[0]).user;
            var client = await _factory.SignIn("fund-web", "pw");

            // The home page, the operator's fund status and the store's user list each show the
            // total. The user list names the operator by first and last name, the others by user
            // name.
            foreach (var url in new[] { "/", "/Fund/MyFundStatus", "/Fund/StoreUsers?storeId=" + store })
            {
                string page = await client.GetStringAsync(url);
                Assert.Contains("3,579,000", page);
                Assert.Contains(url.Contains("Users") ? "op web" : "fund-web", page);
            }
            string sales = await client.GetStringAsync("/Fund/GetOrderByUserId?id=" + user);
            Assert.Contains("1,234,000", sales);
            Assert.Contains("2,345,000", sales);
            // The operator of the empty store gets the zero-sales message.
            Assert.Contains("تعداد فروش این کاربر 0 می باشد", await client.GetStringAsync("/Fund/GetOrderByUserId?id=" + idle));

            string form = await client.GetStringAsync("/Fund/Cleared?storeId=" + store);
            // The clearing form offers the latest order, orders[1], as its value and prefills the
            // outstanding 3,579,000.
            Assert.Contains($"value=\"{orders[1]}\"", form);
            Assert.Contains("name=\"orderSum\" value=\"3579000\"", form);
            var json = await client.PostAsync("/GetLastStatusHesab", new FormUrlEncodedContent(new Dictionary<string, string> { ["storeId"] = store.ToString() }));
            // The same total comes back as a JSON string without thousands separators.
            Assert.Equal("{\"orderSum\":\"3579000\"}", await json.Content.ReadAsStringAsync());

            var saved = await _factory.PostForm(client, "/Fund/Cleared?storeId=" + store, new()
            {
                ["storeId"] = store.ToString(), ["OrderId"] = orders[1].ToString(), ["ClearedDateTime"] = DateTime.Now.ToString(), ["ClearedDesc"] = "نقدی-web"
            }, "/Fund/Cleared");
            Assert.Contains("عملیات تسویه با موفقیت ثبت گردید", await saved.Content.ReadAsStringAsync());
            string list = await client.GetStringAsync("/Fund/ClearedList?storeId=" + store);
            Assert.Contains("نقدی-web", list);
            // The saved clearing is listed with its description and the order it was cleared up
            // to.
            Assert.Contains($"<td>{orders[1]}</td>", list);

            // A client without sign-in can read the contact page.
            var contact = await _factory.Client().GetStringAsync("/General/ContactUs");
            Assert.Contains("راه های تماس با ما", contact);
        }

        [Fact]
        public async Task StoreUsersHeaderShowsTheStoreTotalsAndAStoreWithoutOperatorsANotice()
        {
            // The first operator's order of 1,000 carries a recommender discount of 1000/50 = 20.
            var (store, _, orders) = Seed("two", new[] { (T, 1000m, (decimal?)null) });
            int empty = _factory.Db(db =>
            {
                var customer = db.Order.Single(o => o.OrderId == orders[0]).CustomerId;
                // A second operator in the same store sells 3,000 with a recommender discount of
                // 60, so the store header shows 4,000 and 20 + 60 = 80.
                var user = new User { UserName = "fund-two2", Password = "x", IsActive = true, Nmae = "op2", StoreId = store };
                db.Order.Add(new Order { StoreId = store, User = user, CustomerId = customer, OrderSum = 3000m, DiscountRecommender = 60m, CreateDate = T });
                // A store with no operators and no orders, which must still render a page.
                var none = new Store { Title = "fund-none" };
                db.Store.Add(none);
                db.SaveChanges();
                return none.StoreId;
            });
            // Signs in with the factory's default account.
            var admin = await _factory.SignIn();

            string page = await admin.GetStringAsync("/Fund/StoreUsers?storeId=" + store);
            Assert.Contains("<strong>4,000</strong>", page);
            Assert.Contains("<strong>80</strong>", page);
            var none = await admin.GetAsync("/Fund/StoreUsers?storeId=" + empty);
            Assert.Equal(System.Net.HttpStatusCode.OK, none.StatusCode);
            Assert.Contains("موردی برای نمایش وجود ندارد", await none.Content.ReadAsStringAsync());
        }

        [Fact]
        public void AfterClearedFiguresCountOnlyOrdersStrictlyAfterTheLatestClearing()
        {
            // The orders sit one hour before T, at T and one hour after, and the latest clearing
            // is at T. Only the last order, 400, is strictly after it, so after-cleared figures
            // are 400, a credit of 4, a buyer discount of 4 and a recommender discount of 8, while
            // overall totals are 700 and credit 1 + 2 + 4 = 7.
            var (store, _, orders) = Seed("cut", new[] { (T.AddHours(-1), 100m, (decimal?)1m), (T, 200m, (decimal?)2m), (T.AddHours(1), 400m, (decimal?)4m) }, T.AddDays(-5), T);
            // Two orders totalling 4,000, both with null credit and no clearing.
            var (plain, _, plainOrders) = Seed("plain", new[] { (T, 1000m, (decimal?)null), (T.AddHours(1), 3000m, (decimal?)null) });
            int empty = Seed("empty", new (DateTime, decimal, decimal?)[0]).store;
            using var scope = _factory.Services.CreateScope();
            var fund = scope.ServiceProvider.GetRequiredService<IFundService>();

            var mine = fund.CheckMyStroreFund(store);
            var all = fund.CheckAllStroreFund().Single(f => f.storeId == store);
            var users = fund.StoreUsers(store).Single();
            Assert.Equal((700m, 400m, 4m, 8m, 7m), (mine.OrderSum, mine.OrderSumAfterCleared, mine.EtebarKasrShodeAfterCleared, mine.DiscountRecommenderAfterCleared, mine.EtebarKasrShode));
            Assert.Equal((400m, 4m, 4m), (all.OrderSumAfterCleared, all.DiscountBuyerAfterCleared, all.EtebarKasrShodeAfterCleared));
            // Per-user and embedded store figures agree at 400, and BuyerCount is 3 for three
            // orders from the one customer.
            Assert.Equal((400m, 400m, 3), (users.OrderSumAfterCleared, users.StoreFundInfo.OrderSumAfterCleared, users.BuyerCount));
            Assert.Equal(orders[2], mine.LastOrderId);

            // No clearing: every order counts, and credit sums over only nulls come back as 0.
            var noClear = fund.CheckMyStroreFund(plain);
            var noClearAll = fund.CheckAllStroreFund().Single(f => f.storeId == plain);
            var noClearUser = fund.StoreUsers(plain).Single();
            Assert.Equal((4000m, 4000m, 0m, 0m, plainOrders[1]), (noClear.OrderSumAfterCleared, noClearAll.OrderSumAfterCleared, noClear.EtebarKasrShode, noClear.EtebarKasrShodeAfterCleared, noClear.LastOrderId));
            Assert.Equal((0m, 0m, 4000m), (noClearAll.EtebarKasrShode, noClearUser.EtebarKasrShodeAfterCleared, noClearUser.OrderSumAfterCleared));

            // A store without orders still gets its figures (no last order: 0).
            Assert.Equal((0m, 0), (fund.CheckMyStroreFund(empty).OrderSum, fund.CheckMyStroreFund(empty).LastOrderId));
        }
    }
}
