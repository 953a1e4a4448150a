/*
 * Tests of the SMS bot, which answers each incoming text by filling system-message templates and
 * sending the result. Texts reach the bot either directly, through CheckSMS in a fresh scope, or
 * through the test gateway at GatewayUrl: /test/queue accepts an incoming message and /test/sent
 * lists what was sent. The constructor seeds any missing templates, so the expected replies below
 * are those templates with values filled in. A static counter gives every created customer and new
 * number its own mobile and code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading;
using EvraRo.Core.DTOs.Customer;
using EvraRo.Core.Senders;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Enteties.Car;
using EvraRo.DataLayer.Enteties.Company;
using EvraRo.DataLayer.Enteties.Customer;
using EvraRo.DataLayer.Enteties.Order;
using EvraRo.DataLayer.Enteties.Product;
using EvraRo.DataLayer.Enteties.QRCode;
using EvraRo.DataLayer.Enteties.SMS;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace EvraRo.Tests
{
    [Collection("web")]
    public class SmsBotTests
    {
        /// <summary>
        /// Text of template 0, sent after a join and in answer to an unknown text.
        /// </summary>
        private const string Menu = "منو 11 12 13 14 15 16 17";
        /// <summary>
        /// Templates by message code. For example, code 4, "{0} {1}-{2}", filled with credit 250
        /// and discounts 2 and 5 yields the reply checked in the first test.
        /// </summary>
        private static readonly Dictionary<int, string> Texts = new()
        {
            [0] = Menu, [1] = "خوش آمدید {0} {1}", [2] = "عضویت{0} {1} کد {2} تخفیف {3}-{4} معرف {5}",
            [3] = "معرف {0} {1} کد {2} اعتبار {3}-{4}", [4] = "اعتبار {0} تخفیف {1}-{2}",
            [5] = "کد {0} خریدار {1}-{2} معرف {3}-{4}", [9] = "متن 13", [10] = "گارانتی: ", [11] = "متن 16",
            [12] = "نام ثبت شد", [13] = "دعوت {0} از {1} {2} تخفیف {3}-{4} کد {5}", [14] = "متن 15", [15] = "آمپر {0} قیمت {1}"
        };
        /// <summary>
        /// Shared by every instance and bumped with Interlocked, so numbers stay distinct.
        /// </summary>
        private static int _n;
        private static readonly HttpClient Http = new();
        private readonly EvraRoFactory _factory;

        public SmsBotTests(EvraRoFactory factory)
        {
            _factory = factory;
            _factory.Db(db =>
            {
                // Only codes not yet stored are added, so existing messages keep their text and
                // later instances add no duplicates.
                foreach (var t in Texts.Where(t => !db.SystemMessages.Any(m => m.MsgCode == t.Key)))
                    db.SystemMessages.Add(new SystemMessages { MsgCode = t.Key, Title = "پیام " + t.Key, Message = t.Value, UserId = 1 });
                return db.SaveChanges();
            });
        }

        private record Sms(long Id, string Sender, string Receptor, string Message);

        /// <summary>
        /// A customer with minimum discount 2 and maximum 5, which is where "2-5" in the replies
        /// comes from. For n = 3, the mobile is 9,357,100,003 and the code 60,030; with no name,
        /// both name and family stay null.
        /// </summary>
        private (long Mobile, int Id, decimal Qr) Customer(string name = null, decimal credit = 0)
        {
            int n = Interlocked.Increment(ref _n);
            long mobile = 9357100000 + n;
            var customer = new Customer { Name = name, Family = name == null ? null : "آزمون", Mobile = mobile, CreditAmount = credit, CustomerMinDiscount = 2,
                CustomerMaxDiscount = 5, CreateDate = DateTime.Now, QRCode = new QRCode { QR = 60000 + 10 * n, Status = true, CustomerTypeId = 1 } };
            _factory.Db(db => { db.Customer.Add(customer); return db.SaveChanges(); });
            return (mobile, customer.CustomerId, customer.QRCode.QR);
        }

        /// <summary>
        /// Numbers from 9,357,200,000 up are never given to a customer by Customer().
        /// </summary>
        private static long NewMobile() => 9357200000 + Interlocked.Increment(ref _n);

        /// <summary>
        /// Runs the bot on one text right away, without the gateway's queue.
        /// </summary>
        private void Check(long mobile, string text)
        {
            using var scope = _factory.Services.CreateScope();
            scope.ServiceProvider.GetRequiredService<ISmsActions>().CheckSMS(mobile, text);
        }

        /// <summary>
        /// Every message the gateway has sent to this receptor, in sending order; the receptor may
        /// be a number or a "0"-prefixed string.
        /// </summary>
        private List<string> Sent(object receptor) =>
            Http.GetFromJsonAsync<List<Sms>>(_factory.GatewayUrl + "/test/sent").Result.Where(s => s.Receptor == receptor.ToString()).Select(s => s.Message).ToList();

        /// <summary>
        /// The sender is sent with a leading 0, the form in which received rows store it.
        /// </summary>
        private void Queue(long from, string text, string line = "10000000000000") => Http.PostAsync(_factory.GatewayUrl + "/test/queue", new FormUrlEncodedContent(new Dictionary<string, string>
            { ["line"] = line, ["from"] = "0" + from, ["text"] = text })).Result.EnsureSuccessStatusCode();

        /// <summary>
        /// Polls up to 50 times at 200 ms, about 10 seconds, and returns silently on timeout,
        /// leaving the assertions to fail.
        /// </summary>
        private static void Until(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++)
                Thread.Sleep(200);
        }

        /// <summary>
        /// Sent rows store the bare mobile, received rows the "0"-prefixed sender.
        /// </summary>
        private bool Stored(long mobile) =>
            _factory.Db(db => db.SendSmsTBl.Any(s => s.to == mobile.ToString()) || db.ReciveSmsTBl.Any(r => r.sender == "0" + mobile));

        [Fact]
        public void TextAtTheGatewayIsAnsweredAndBothAreStored()
        {
            var c = Customer(credit: 250);

            Queue(c.Mobile, "11");
            // Waits until the reply has been stored before checking anything.
            Until(() => _factory.Db(db => db.SendSmsTBl.Any(s => s.to == c.Mobile.ToString())));

            Assert.Equal(new[] { "اعتبار 250 تخفیف 2-5" }, Sent(c.Mobile));
            Assert.True(_factory.Db(db => db.ReciveSmsTBl.Any(r => r.sender == "0" + c.Mobile && r.message == "11" && r.lineNumber == "10000000000000")));
            var row = _factory.Db(db => db.SendSmsTBl.Single(s => s.to == c.Mobile.ToString()));
            Assert.Equal("اعتبار 250 تخفیف 2-5", row.message);
            // The stored send result is only digits.
            Assert.Matches(@"^\d+$", row.result);
        }

        [Fact]
        public void ReceivingStoresEveryMessageOfTheBatch()
        {
            long a = NewMobile(), b = NewMobile();
            Queue(a, "11", "10000000000001");
            Queue(b, "12", "10000000000001");
            using var scope = _factory.Services.CreateScope();
            int status = 0;
            string statusmessage = "";

            // Reads one batch for the second line directly, so both messages queued on it come
            // back in a single call.
            var received = new SendSms(scope.ServiceProvider.GetRequiredService<IConfigurationService>(), scope.ServiceProvider.GetRequiredService<ISmsServiceRepo>())
                .Recive("10000000000001", 0, ref status, ref statusmessage);

            Assert.Equal(2, received.Count);
            Assert.True(Stored(a) && Stored(b));
        }

        [Fact]
        public void SavingSwitchedOffStoresNeitherSide()
        {
            long off = NewMobile(), after = NewMobile();
            // Turns off storing on both sides in configuration 1; the finally block turns it back
            // on for the other tests.
            _factory.Db(db => { var o = db.Configuration.Find(1); o.SaveSendSmsInDb = o.SaveReciveSmsInDb = false; return db.SaveChanges(); });
            try
            {
                Queue(off, "سلام");
                Until(() => Sent(off).Count > 0);
                Queue(after, "سلام");
                Until(() => Sent(after).Count > 0);

                // The number is unknown, so it gets the welcome template; nothing is stored for it
                // on either side.
                Assert.Equal(new[] { $"خوش آمدید {off} 10001" }, Sent(off));
                Assert.False(Stored(off));
            }
            finally
            {
                _factory.Db(db => { var o = db.Configuration.Find(1); o.SaveSendSmsInDb = o.SaveReciveSmsInDb = true; return db.SaveChanges(); });
            }
        }

        [Fact]
        public void MenuCommandsAndFixedTextsAnswerTheCustomer()
        {
            var c = Customer(credit: 70);
            foreach (var text in new[] { "11", "12", "13", "15", "16", "17", "سلام", "#abc#" })
                Check(c.Mobile, text);

            // Replies in order: credit for 11, the code and discounts for 12, fixed templates for
            // 13, 15 and 16, a not-yet-available notice for 17, the menu for plain text and a
            // format error for a hash text it cannot read.
            Assert.Equal(new[] { "اعتبار 70 تخفیف 2-5", $"کد {c.Qr} خریدار 2-5 معرف 2-5", "متن 13", "متن 15", "متن 16", "در دست راه اندازی", Menu,
                "فرمت ارسالی صحیح نمی باشد لطفا دوباره امتحان نمایید" }, Sent(c.Mobile));
        }

        [Fact]
        public void WarrantiesListTheCarsStillCovered()
        {
            var c = Customer();
            var none = Customer();
            _factory.Db(db =>
            {
                var product = new Product { Title = "باطری گارانتی", Ampere = "44", Company = new Company { Title = "سازنده" }, CreateDate = DateTime.Now };
                var type = new CarType { Title = "پراید", FirstProperAmpere = "44" };
                // One car's warranty runs a year ahead and the other's ended yesterday; a third
                // detail has no car at all.
                Car valid = new() { Plek = "11ب111", CarType = type, CustomerId = c.Id }, expired = new() { Plek = "22ج222", CarType = type, CustomerId = c.Id };
                db.Car.AddRange(valid, expired);
                db.SaveChanges();
                db.Order.Add(new Order { CustomerId = c.Id, UserId = 1, StoreId = 1, CreateDate = DateTime.Now, OrderDetail = new()
                {
                    new OrderDetail { Product = product, CarId = valid.CarId, VarantyExpireDate = DateTime.Now.AddYears(1) },
                    new OrderDetail { Product = product, CarId = expired.CarId, VarantyExpireDate = DateTime.Now.AddDays(-1) },
                    new OrderDetail { Product = product }
                } });
                return db.SaveChanges();
            });

            Check(c.Mobile, "14");
            Check(none.Mobile, "14");

            var text = Assert.Single(Sent(c.Mobile));
            // Only the covered car is listed. Its expiry date appears in the solar calendar, so
            // the pattern allows any such date.
            Assert.Matches(@"^گارانتی: مشتری گرامی خودروی پراید با پلاک 11ب111 دارای باطری باطری گارانتی دارای گارنتی تا تاریخ 14\d\d/\d\d/\d\d می باشد. $", text);
            // A customer with no warranted battery gets the no-warranty message.
            Assert.Equal(new[] { "مشتری گرامی شما دارای باطری که با گارانتی معتبر نمی باشید" }, Sent(none.Mobile));
        }

        [Fact]
        public void PriceByAmpereIsTheCheapestAfterDiscountLessCredit()
        {
            var c = Customer(credit: 3);
            var products = _factory.Db(db =>
            {
                var company = new Company { Title = "سازنده آمپر" };
                var list = new[] { 40m, 1000m }.Select(p => new Product { Title = "باطری 66", Ampere = "66", Price = p, DiscountOfProductForBuyer = 10,
                    DiscountOfProductForRecommender = 7, Company = company }).ToList();
                db.Product.AddRange(list);
                db.SaveChanges();
                return list.Select(p => p.ProductId).ToList();
            });

            Check(c.Mobile, "5");

            // The 40 product is the cheaper one. The quote of 35 matches 40 cut by the customer's
            // 5% maximum (38) less its credit of 3.
            Assert.Equal(new[] { "آمپر 66 قیمت 35" }, Sent(c.Mobile));
            Check(c.Mobile, "6");
            // No stored product has the ampere asked for by "6", so the reply says none is
            // available.
            Assert.Equal("مشتری گرامی باطری 70 آمپر در حال حاضر موجود نمی باشد", Sent(c.Mobile).Last());
            // Pricing leaves the products' stored recommender discounts unchanged.
            Assert.All(_factory.Db(db => db.Product.Where(p => products.Contains(p.ProductId)).Select(p => p.DiscountOfProductForRecommender).ToList()), d => Assert.Equal(7, d));
        }

        [Fact]
        public void EmptyNameIsSetOnceByHashFormat()
        {
            var c = Customer();

            Check(c.Mobile, "#علی#رضایی#");
            Check(c.Mobile, "#حسن#کریمی#");

            // Only the first hash text sets the empty name; the second gets no reply and changes
            // nothing.
            Assert.Equal(new[] { "نام ثبت شد" }, Sent(c.Mobile));
            Assert.Equal("علی رضایی", _factory.Db(db => db.Customer.Where(x => x.CustomerId == c.Id).Select(x => x.Name + " " + x.Family).Single()));
        }

        [Fact]
        public void InviteTellsTheNewNumberOrSaysItIsKnown()
        {
            var c = Customer("مینا");
            var known = Customer();
            long invited = NewMobile();

            Check(c.Mobile, $"#0{invited}#");
            Check(c.Mobile, $"#0{known.Mobile}#");

            // The invitation goes to the invited number with a leading 0 and names the inviter,
            // the inviter's mobile and code.
            Assert.Equal(new[] { $"دعوت {invited} از مینا آزمون مالک {c.Mobile} تخفیف 2-5 کد {c.Qr}" }, Sent("0" + invited));
            // Inviting a number already stored only tells the inviter so.
            Assert.Equal(new[] { "همشهری گرامی این شماره قبلا در سیستم ثبت شده است" }, Sent(c.Mobile));
        }

        [Fact]
        public void UnknownMobileJoinsByACustomersCodeElseIsWelcomed()
        {
            var recommender = Customer("رضا");
            long joiner = NewMobile(), stranger = NewMobile();

            Check(joiner, recommender.Qr.ToString());
            // "00000" belongs to no customer, so that number just gets the welcome text.
            Check(stranger, "00000");

            var joined = _factory.Db(db => db.Customer.Where(x => x.Mobile == joiner).Select(x => new { x.RecommenderCustomerId, x.CustomerMaxDiscount, x.QRCode }).Single());
            Assert.Equal(recommender.Id, joined.RecommenderCustomerId);
            // The joiner is linked to the recommender with the default maximum discount of 5 and
            // an active code.
            Assert.Equal(5, joined.CustomerMaxDiscount);
            Assert.True(joined.QRCode.Status);
            // Template 2's first slot is empty for a join by text, while the register form below
            // fills it with the name in brackets; both sides also get the menu.
            Assert.Equal(new[] { $"عضویت {joiner} کد {joined.QRCode.QR} تخفیف 2-5 معرف رضا آزمون", Menu }, Sent(joiner));
            Assert.Equal(new[] { $"معرف رضا آزمون {recommender.Mobile} کد {recommender.Qr} اعتبار 2-5", Menu }, Sent(recommender.Mobile));
            Assert.Equal(new[] { $"خوش آمدید {stranger} 10001" }, Sent(stranger));
        }

        [Fact]
        public void RegisterFormWelcomeTellsBothSides()
        {
            var recommender = Customer("سارا");
            long mobile = NewMobile();
            using (var scope = _factory.Services.CreateScope())
                scope.ServiceProvider.GetRequiredService<ISmsActions>().wellcomeToClubFromRegisterForm(new customerCreateVM
                    { Name = "نیما", Family = "نو", Mobile = mobile, RecommenderCustomerId = recommender.Id, QRCode = new QRCode { QR = 54321 } });

            Assert.Equal(new[] { $"عضویت(نیما نو) {mobile} کد 54321 تخفیف 2-5 معرف سارا آزمون", Menu }, Sent(mobile));
            Assert.Equal(new[] { $"معرف سارا آزمون {recommender.Mobile} کد {recommender.Qr} اعتبار 2-5", Menu }, Sent(recommender.Mobile));
        }

        [Fact]
        public void EmailReachesTheSmtpServer()
        {
            // Touching Services starts the app host before the static SendEmail.Send is called.
            _ = _factory.Services;
            string subject = "EvraRo " + Guid.NewGuid();

            SendEmail.Send("customer@mail.example", subject, "<b>salam</b>");

            // The factory's SMTP server writes each mail to MailDir; the Guid in the subject picks
            // out this test's message.
            var mail = Directory.GetFiles(_factory.MailDir).Select(File.ReadAllText).Single(m => m.Contains(subject));
            Assert.Contains("To: customer@mail.example", mail);
        }
    }
}
