/*
 * Integration tests that resolve the Core services from the web app's container and run them
 * against the shared database. Each test instance opens one scope, takes the context from it and
 * disposes the scope afterwards. Mobiles and five-digit codes are drawn at random and redrawn
 * until no stored row uses them, so the tests work beside rows left by other tests. Several tests
 * clear the change tracker after writing, so later reads load entities and navigations from the
 * database. One test empties the code table inside a transaction it never commits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvraRo.Core.DTOs.Customer;
using EvraRo.Core.Generator;
using EvraRo.Core.Security;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Car;
using EvraRo.DataLayer.Enteties.Company;
using EvraRo.DataLayer.Enteties.Configuration;
using EvraRo.DataLayer.Enteties.Credit;
using EvraRo.DataLayer.Enteties.Customer;
using EvraRo.DataLayer.Enteties.Order;
using EvraRo.DataLayer.Enteties.Product;
using EvraRo.DataLayer.Enteties.QRCode;
using EvraRo.DataLayer.Enteties.SMS;
using EvraRo.DataLayer.Enteties.User;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace EvraRo.Tests
{
    // The Core calls no page makes, from the program's container (a scope a test), on rows of their own.
    [Collection("web")]
    public class CoreServicesTests : IDisposable
    {
        private readonly EvraRoFactory _factory;
        /// <summary>
        /// xUnit builds a new instance for each test and calls Dispose after it, so every service a
        /// test resolves comes from its own scope.
        /// </summary>
        private readonly IServiceScope _scope;
        /// <summary>
        /// Taken from the same scope as the services under test; tests clear its change tracker
        /// before reading back, so lookups hit the database rather than instances already tracked.
        /// </summary>
        private readonly MyCmsContext _db;

        public CoreServicesTests(EvraRoFactory factory)
        {
            _factory = factory;
            _scope = factory.Services.CreateScope();
            _db = Get<MyCmsContext>();
        }

        public void Dispose() => _scope.Dispose();

        /// <summary>
        /// GetRequiredService throws when the type is not registered, so a missing registration
        /// fails the test at once.
        /// </summary>
        private T Get<T>() => _scope.ServiceProvider.GetRequiredService<T>();

        private long NewMobile()
        {
            long m;
            // NextInt64(900_000_000) yields 0 to 899,999,999, so mobiles fall between
            // 9,100,000,000 and 9,999,999,999; the loop redraws while any customer already has the
            // number.
            do m = 9_100_000_000 + Random.Shared.NextInt64(900_000_000); while (_db.Customer.Any(c => c.Mobile == m));
            return m;
        }

        private customerCreateVM NewCustomer(string birthDate = null)
        {
            decimal qr;
            // Codes fall in 70000–79999 and are redrawn until no stored code matches. The code is
            // also appended to the family name, which makes full-name lookups match this customer
            // only.
            do qr = 70000 + Random.Shared.Next(10000); while (_db.QRCode.Any(q => q.QR == qr));
            // CustomerTypeId 1 is the type the assertions expect to read back by title; a null
            // birthDate leaves BirthDateStr unset.
            return new customerCreateVM { Name = "علی", Family = "رضایی" + qr, Mobile = NewMobile(), QR = qr, CustomerTypeId = 1, UserId = 1, CreateDate = DateTime.Now, BirthDateStr = birthDate };
        }

        [Fact]
        public void SaveCustomerStoresCodeBirthDateAndCarAndTheLookUpsFindIt()
        {
            var s = Get<ICustomerService>();
            // The solar-calendar date string is converted on save into the Gregorian BirthDate
            // asserted below.
            var vm = NewCustomer("1370/05/12");
            vm.car = new Car { Plek = "12ب345", CarType = new CarType { Title = "پراید", FirstProperAmpere = "60" }, UserId = 1 };
            int id = s.SaveCustomer(vm);
            // Clearing here makes GetCustomerById load the QRCode and CustomerType navigations
            // from the database, so the assertion checks what was stored.
            _db.ChangeTracker.Clear();

            var c = s.GetCustomerById(id);
            // One tuple compare checks mobile, code, active status of the code, the type title and
            // the converted birth date together.
            Assert.Equal((vm.Mobile, vm.QR, true, "عادی", new DateTime(1991, 8, 3)), (c.Mobile, c.QRCode.QR, c.QRCode.Status, c.QRCode.CustomerType.Title, c.BirthDate.Value));
            // The code lookup takes a long, so the decimal code is cast.
            Assert.Equal(id, s.GetCustomerByIdWithQR((long)vm.QR).CustomerId);
            // The string and long overloads of GetCustomerByMobile are both checked to return this
            // customer.
            Assert.Equal("عادی", s.GetCustomerByMobile(vm.Mobile.ToString()).QRCode.CustomerType.Title);
            Assert.Equal(id, s.GetCustomerByMobile(vm.Mobile).CustomerId);
            // The first name passed is not the customer's, yet the customer is still in the
            // result, so a family-name match is enough for this lookup.
            Assert.Contains(s.GetCustomerByFullName("نیست", vm.Family), x => x.CustomerId == id);
            Assert.True(s.isExistCustomerByMobile(vm.Mobile.ToString()));
            // The car attached to the view model is saved for the new customer and comes back with
            // its plate.
            Assert.Equal("12ب345", Assert.Single(Get<ICarService>().GetCarsByCustomerId(id)).Plek);

            c.Family = "تازه";
            Assert.True(s.updateCustomer(c) > 0);
            // Read through the factory's Db helper, not through the service that wrote the change.
            Assert.Equal("تازه", _factory.Db(db => db.Customer.Find(id).Family));
        }

        [Fact]
        public void SaveCustomerRefusesUsedMobileUsedOrShortCodeAndAddsACarOnlyWhenGiven()
        {
            var s = Get<ICustomerService>();
            // An empty birth-date string saves a null BirthDate, and with no car given no car row
            // is created.
            var saved = NewCustomer("");
            int id = s.SaveCustomer(saved);
            Assert.Empty(Get<ICarService>().GetCarsByCustomerId(id));
            Assert.Null(s.GetCustomerById(id).BirthDate);

            // Starts from a fresh valid customer and applies one change. Assert.Throws demands
            // exactly Exception, not a subclass, and the message is returned for comparison.
            string Refused(Action<customerCreateVM> change)
            {
                var vm = NewCustomer();
                change(vm);
                return Assert.Throws<Exception>(() => s.SaveCustomer(vm)).Message;
            }
            Assert.Equal("این شماره موبایل قبلا در سیستم ثبت شده است", Refused(vm => vm.Mobile = saved.Mobile));
            Assert.Equal("این کد 5 رقمی قبلا در سیستم ثبت شده است", Refused(vm => vm.QR = saved.QR));
            // 1234 has only four digits, so it is refused with the five-digit-code message.
            Assert.Equal("لطفا یک کد 5 رقمی برای شماره مشتری در نظر در نظر بگیرید", Refused(vm => vm.QR = 1234));

            // A customer that fails to save leaves no code behind, so the same registration goes through after.
            var failed = NewCustomer("1370/13/45");
            // Month 13 cannot convert; ThrowsAny accepts whatever exception type the conversion
            // raises.
            Assert.ThrowsAny<Exception>(() => s.SaveCustomer(failed));
            // No code row is left after the failed save, which is what lets the retry below reuse
            // the same code.
            Assert.False(_factory.Db(db => db.QRCode.Any(q => q.QR == failed.QR)));
            failed.BirthDateStr = "";
            Assert.True(s.SaveCustomer(failed) > 0);
        }

        [Fact]
        public void MobileLookUpsThrowOrGiveNullAsTheySay()
        {
            var s = Get<ICustomerService>();
            long unknown = NewMobile();
            // As in Refused, only a plain Exception passes, and its message is returned.
            string Thrown(Action call) => Assert.Throws<Exception>(call).Message;

            // "09x" is not a number, so both string lookups refuse it before any search.
            Assert.Equal("موبایل معتبر نیست", Thrown(() => s.GetCustomerByMobile("09x")));
            Assert.Equal("موبایل معتبر نیست", Thrown(() => s.isExistCustomerByMobile("09x")));
            Assert.Equal("فردی با این شماره موبایل یافت نشد", Thrown(() => s.GetCustomerByMobile(unknown.ToString())));
            Assert.Equal("فردی با این شماره موبایل یافت نشد", Thrown(() => s.GetCustomerOrdersByMobile(unknown)));
            // Unlike the string overload above, which throws for an unknown number, the long
            // overload returns null.
            Assert.Null(s.GetCustomerByMobile(unknown));
        }

        [Fact]
        public void CreditLogsComeNewestFirstPagedByRowOffsetForAllAndForOneCustomer()
        {
            var credit = Get<ICreditService>();
            var customers = Get<ICustomerService>();
            // A second customer's log between the first customer's two logs shows that the
            // per-customer query filters rather than pages the whole table.
            int mine = customers.SaveCustomer(NewCustomer()), other = customers.SaveCustomer(NewCustomer());
            // Dates far ahead keep these the newest rows of the shared table.
            long Log(int customer, int day) => credit.AddCreditLogs(new CreditLogs { Amount = 1000, InOrDecreaseFlag = 1, CustomerId = customer, StoreId = 1, UserId = 1, CreateDate = new DateTime(2100, 1, day) });
            // Days 1, 2 and 3 give the order a < b < c by date, so newest first is c, b, a.
            long a = Log(mine, 1), b = Log(other, 2), c = Log(mine, 3);
            _db.ChangeTracker.Clear();

            // Across all customers newest first is c, b, a; an offset of 1 with size 2 gives b, a,
            // so the first argument counts rows skipped, not pages.
            Assert.Equal(new[] { b, a }, credit.GetAllCreditLogs(1, 2).Select(l => l.CreditId));
            // With default paging, only this customer's two logs come back, newest first.
            var logs = credit.GetCustomerCreditLogs(mine);
            Assert.Equal(new[] { c, a }, logs.Select(l => l.CreditId));
            // The first log carries its Customer, User and Store loaded; user 1 and store 1 are
            // the seeded rows.
            Assert.Equal((mine, "admin", "فروشگاه مرکزی"), (logs[0].Customer.CustomerId, logs[0].User.UserName, logs[0].Store.Title));
            // Offset 1 skips c and leaves a alone.
            Assert.Equal(new[] { a }, credit.GetCustomerCreditLogs(mine, 1).Select(l => l.CreditId));

            // A sort on a column orders the whole list before the page is cut.
            Assert.Equal(new[] { a, c }, credit.GetCustomerCreditLogs(mine, 0, 10, "CreateDate ASC").Select(l => l.CreditId));
            // d has the oldest date of the four but the highest id, so sorting by CreditId DESC
            // puts it first; the given sort replaces the default date order.
            long d = Log(other, 1);
            Assert.Equal(new[] { d }, credit.GetAllCreditLogs(0, 1, "CreditId DESC").Select(l => l.CreditId));
        }

        [Fact]
        public void OrdersAndDetailsAreAddedCountedUpdatedAndReadWithTheirProduct()
        {
            var orders = Get<IOrderService>();
            var vm = NewCustomer();
            int customer = Get<ICustomerService>().SaveCustomer(vm);
            // The new company is saved with the product in one SaveChanges, which fills ProductId
            // for the details below.
            var product = new Product { Title = "باتری ۶۰", Ampere = "60", Company = new Company { Title = "صبا", UserId = 1 }, UserId = 1 };
            _db.Product.Add(product);
            _db.SaveChanges();

            var order = new Order { OrderSum = 500, CustomerId = customer, UserId = 1, StoreId = 1, CreateDate = DateTime.Now };
            int orderId = orders.AddOrder(order);
            var details = new List<OrderDetail> { new() { OrderId = orderId, ProductId = product.ProductId }, new() { OrderId = orderId, ProductId = product.ProductId } };
            // Two detail rows point at the same product; the returned count is the number saved.
            Assert.Equal(2, orders.AddOrderDetails(details));
            order.OrderSum = 900;
            // The same tracked order is updated and its id is returned; the new sum, 900, is what
            // the customer's order later shows.
            Assert.Equal(orderId, orders.UpdateOrder(order));
            _db.ChangeTracker.Clear();

            // The details were given keys when saved; the second one is read back with its Product
            // loaded.
            Assert.Equal("باتری ۶۰", orders.GetOrderDetailById(details[1].DetailId).Product.Title);
            // The mobile lookup loads the customer's Orders with their OrderDetail rows; this new
            // customer has exactly one order.
            var bought = Assert.Single(Get<ICustomerService>().GetCustomerOrdersByMobile(vm.Mobile).Orders);
            Assert.Equal((900m, 2), (bought.OrderSum, bought.OrderDetail.Count));
        }

        [Fact]
        public void ConfigurationIsReadWithItsCustomerTypeAndUpdated()
        {
            // A Guid in the title keeps it unique across runs for the list check at the end.
            var type = new CustomerType { Title = "طلایی " + Guid.NewGuid(), UserId = 1, CreateDate = DateTime.Now };
            // The customer type is saved together with the configuration in one SaveChanges.
            var config = new Configuration { CustomerType = type };
            _db.Configuration.Add(config);
            _db.SaveChanges();
            _db.ChangeTracker.Clear();
            var s = Get<IConfigurationService>();

            var read = s.GetConfiguration(config.ConfigId);
            Assert.Equal(type.Title, read.CustomerType.Title);
            // Configuration 1 is a seeded row whose customer type is read back by title.
            Assert.Equal("عادی", s.GetAllConfiguration().Single(c => c.ConfigId == 1).CustomerType.Title);
            read.SendSmsToBuyerBeforSale = true;
            Assert.True(s.UpdateConfigs(read) > 0);
            // The flag change is confirmed through the factory's Db helper after UpdateConfigs
            // reports rows written.
            Assert.True(_factory.Db(db => db.Configuration.Find(config.ConfigId).SendSmsToBuyerBeforSale));
            Assert.Contains(Get<ICustomerTypeService>().GetAllCustomerTypes(), t => t.Title == type.Title);
        }

        [Fact]
        public void ProductsArePagedWithTheFullTotalWithAndWithoutDeletedOnes()
        {
            var company = new Company { Title = "صبا " + Guid.NewGuid(), UserId = 1 };
            var deleted = new Product { Title = "حذف شده", Company = company, UserId = 1, IsDelete = true };
            _db.Product.AddRange(new Product { Title = "الف", Company = company, UserId = 1 }, deleted);
            _db.SaveChanges();
            _db.ChangeTracker.Clear();
            var s = Get<IProductService>();
            // Counted after the insert. Tests in one xUnit collection run one at a time, so the
            // counts hold for the calls below.
            long live = _db.Product.Count(p => !p.IsDelete), all = _db.Product.Count();

            // Skipping live − 1 rows with size 10 leaves exactly one record; for example, with 5
            // live products, 4 are skipped and 1 remains. TotalRecordCount still reports all 5.
            var page = s.GetAll((int)live - 1, 10);
            Assert.Equal((live, 1, "Ok"), (page.TotalRecordCount, page.Records.Count, page.Result));
            // A page holding every live product still lacks the deleted one.
            Assert.DoesNotContain(s.GetAll(0, (int)live).Records, p => p.ProductId == deleted.ProductId);
            // The deleted-inclusive listing pages the same way, by row offset, and totals every
            // row.
            var every = s.GetAllWithDeleteds(1, 1);
            Assert.Equal((all, 1), (every.TotalRecordCount, every.Records.Count));
            Assert.Contains(s.GetAllWithDeleteds(0, (int)all).Records, p => p.ProductId == deleted.ProductId);
            // Fetching by id also returns a deleted product, with its Company loaded.
            Assert.Equal(company.Title, s.GetProductById(deleted.ProductId).Company.Title);
        }

        [Fact]
        public void UserRegistrationActivationLookUpsAndPasswordChange()
        {
            var s = Get<IUserService>();
            // Ten hex characters of a Guid make the user name unique; the email derives from it
            // and the activation code comes from the generator.
            string name = "reg" + Guid.NewGuid().ToString("N")[..10], email = name + "@mail.ir", code = NameGenerator.GenerateUniqCode();
            // Mobiles fall between 9,300,000,000 and 9,399,999,999, outside the customer range
            // used above.
            long mobile = 9_300_000_000 + Random.Shared.NextInt64(100_000_000);
            // The password is stored as the MD5 helper's encoding, which CompareOldPassword
            // compares against below.
            int id = s.AddUser(new User { UserName = name, Email = email, Mobile = mobile, Password = PasswordHelper.EncodePasswordMd5("old"), ActiveCode = code, StoreId = 1, RegisterDate = DateTime.Now });

            Assert.Equal((true, true, true, false), (s.IsExistUserName(name), s.IsExistEmail(email), s.IsExistMobile(mobile), s.IsExistEmail("x" + email)));
            Assert.All(new[] { s.GetUserByEmail(email).UserId, s.GetUserByMobile(mobile).UserId, s.GetUserByActiveCode(code).UserId, s.GetUserIdByUserName(name) }, u => Assert.Equal(id, u));
            Assert.True(s.ActiveAccount(code));
            // A second activation with the same code returns false.
            Assert.False(s.ActiveAccount(code));
            Assert.True(s.GetUserById(id).IsActive);

            // CompareOldPassword takes the plain password and the user name.
            Assert.True(s.CompareOldPassword("old", name));
            s.ChangeUserPassword(name, "new");
            Assert.Equal((false, true), (s.CompareOldPassword("old", name), s.CompareOldPassword("new", name)));
            s.DeleteUser(id);
            // The deleted user shows up in page 1 of the deleted-users list when filtered by the
            // user name passed third.
            Assert.Equal(id, Assert.Single(s.GetDeleteUsers(1, "", name).Users).UserId);
        }

        [Fact]
        public void Helpers()
        {
            // The helper writes MD5 bytes as upper-case hex pairs joined by dashes.
            Assert.Equal("01-92-02-3A-7B-BD-73-25-05-16-F0-69-DF-18-B5-00", PasswordHelper.EncodePasswordMd5("admin123"));
            // Unique codes are 32 lower-case hex characters.
            Assert.Matches("^[0-9a-f]{32}$", NameGenerator.GenerateUniqCode());

            var vm = NewCustomer();
            Assert.False(Get<IQRCodeService>().isExistQRCode(vm.QR));
            int customer = Get<ICustomerService>().SaveCustomer(vm);
            // Saving the customer is what creates its code row.
            Assert.True(Get<IQRCodeService>().isExistQRCode(vm.QR));

            var cars = Get<ICarService>();
            var type = new CarType { Title = "پژو", FirstProperAmpere = "70" };
            var car = new Car { Plek = "22ج333", CarType = type, CustomerId = customer, UserId = 1 };
            // Both cars share one new type; only the second is flagged deleted.
            var gone = new Car { Plek = "44د555", CarType = type, CustomerId = customer, UserId = 1, IsDelete = true };
            cars.AddCar(car);
            cars.AddCar(gone);
            _db.ChangeTracker.Clear();
            // Looking a car up by id still returns a deleted car, with its CarType loaded.
            Assert.Equal(type.Title, cars.GetCarById(gone.CarId).CarType.Title);
            // The per-customer list leaves the deleted car out, so one car remains.
            var left = Assert.Single(cars.GetCarsByCustomerId(customer));
            Assert.Equal((car.CarId, type.Title), (left.CarId, left.CarType.Title));
            // Indexes 1 and 32 give plate letters; 0 and 33 are outside that range and give an
            // empty string.
            Assert.Equal(("الف", "ی", "", ""), (cars.GetPelakChar(1), cars.GetPelakChar(32), cars.GetPelakChar(0), cars.GetPelakChar(33)));

            // A code of a million or more stays clear of the small message codes seeded elsewhere.
            int msgCode = Random.Shared.Next(1_000_000, int.MaxValue);
            _db.SystemMessages.Add(new SystemMessages { MsgCode = msgCode, Title = "آزمون", Message = "متن آزمون", UserId = 1 });
            _db.SaveChanges();
            Assert.Equal("متن آزمون", Get<ISystemMessagesService>().GetSystemMessageByCode(msgCode).Message);

            var repo = Get<ISmsServiceRepo>();
            // Each save of a sent or received SMS row reports one row written.
            Assert.Equal(1, repo.SaveSendSmsToDb(new SendSmsTBl { to = "09120000000", message = "سلام", CreateTime = DateTime.Now }));
            Assert.Equal(1, repo.SaveReciveSmsToDb(new ReciveSmsTBl { sender = "09120000000", message = "11", CreateTime = DateTime.Now }));
        }

        [Fact]
        public void GenerateNumber2GivesTheFirstFreeCodeAnd10001OnAnEmptyTable()
        {
            // The codes, and rows referring to them, are emptied only in this transaction (rolled back).
            using var tx = _db.Database.BeginTransaction();
            // TRUNCATE … CASCADE also empties every table whose rows refer to the codes. The
            // transaction's rollback on dispose restores them.
            _db.Database.ExecuteSqlRaw("TRUNCATE qrcode CASCADE");
            // Built on the test's own context, so it reads the table as it stands inside the
            // transaction.
            var generate = new GenerateQR(_db);
            Assert.Equal("10001", generate.GenerateNumber2());

            _db.QRCode.AddRange(new[] { 70001m, 70002m, 70004m }.Select(q => new QRCode { QR = q, CustomerTypeId = 1, UserId = 1 }));
            _db.SaveChanges();
            // With 70001, 70002 and 70004 present, the answer is the gap, 70003, not one past the
            // highest code.
            Assert.Equal("70003", generate.GenerateNumber2());
        }

        [Fact]
        public void ConvertorsTurnDatesBothWaysAndGiveNullOnEmptyOrBadInput()
        {
            Assert.Equal(new DateTime(1991, 8, 3), Convertors.ShamsiToMiladi("1370/05/12"));
            // DateTime.ToString uses the current culture; MiladiToShamsi parses that string back.
            Assert.Equal("1370/05/12", Convertors.MiladiToShamsi(new DateTime(1991, 8, 3).ToString()).ToString());
            Assert.Null(Convertors.ShamsiToMiladi(""));
            Assert.Null(Convertors.MiladiToShamsi(""));
            Assert.Null(Convertors.MiladiToShamsi("x"));
            // 300 is above the byte maximum of 255, so the byte parse gives null, as does any text
            // that is not a number.
            Assert.Equal(new int?[] { 12, null, 200, null }, new[] { Convertors.TryParseIntNullable("12"), Convertors.TryParseIntNullable("x"), Convertors.TryParseByteNullable("200"), Convertors.TryParseByteNullable("300") });
        }
    }
}
