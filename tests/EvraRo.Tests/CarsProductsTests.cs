/*
 * Exercises the Cars and Products pages and their JSON endpoints end to end. Forms are posted
 * through a signed-in client, and results are read back as HTML, as JSON or as rows through
 * _factory.Db. Seed writes the companies, car types and customer each test needs, and it tags
 * every title with eight characters of a new Guid. Filters and lookups therefore only meet this
 * test's rows, even though the tests share one database. AddCar inserts cars directly when a set
 * CreateDate matters, CarFields and ProductFields build the posted forms, and Json posts a form,
 * requires status 200 and parses the body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using EvraRo.DataLayer.Enteties.Car;
using Microsoft.EntityFrameworkCore;
using Xunit;
using Company = EvraRo.DataLayer.Enteties.Company.Company;
using Customer = EvraRo.DataLayer.Enteties.Customer.Customer;
using Product = EvraRo.DataLayer.Enteties.Product.Product;
using QRCode = EvraRo.DataLayer.Enteties.QRCode.QRCode;

namespace EvraRo.Tests
{
    [Collection("web")]
    public class CarsProductsTests
    {
        private readonly EvraRoFactory _factory;

        public CarsProductsTests(EvraRoFactory factory)
        {
            _factory = factory;
        }

        /// <summary>
        /// Holds the tag and the database ids Seed created: Maker and Warranty are company ids, and
        /// Type1 and Type2 are car type ids.
        /// </summary>
        private record Rows(string Tag, int Maker, int Warranty, int Type1, int Type2, int Customer);

        // Companies, car types and a customer (with its QR code) have no pages: rows in the database.
        private Rows Seed()
        {
            string tag = Guid.NewGuid().ToString("N")[..8];
            return _factory.Db(db =>
            {
                // The two companies differ in title prefix and CompanyType. ProductFields posts
                // the maker as CompanyId and the warranty company as CompanyVarantyId.
                var maker = new Company { Title = "m" + tag, CompanyType = 1, UserId = 1 };
                var warranty = new Company { Title = "w" + tag, CompanyType = 2, UserId = 1 };
                var t1 = new CarType { Title = "a" + tag, FirstProperAmpere = "45", UserId = 1 };
                var t2 = new CarType { Title = "b" + tag, FirstProperAmpere = "60", UserId = 1 };
                // The customer's QRCode is created through the navigation property in the same
                // SaveChanges. The grid's fullname filter searches for the name "n" + tag.
                var customer = new Customer { Name = "n" + tag, Family = "f", Mobile = 9120000000, UserId = 1, QRCode = new QRCode { QR = 54321, CustomerTypeId = 1, UserId = 1 } };
                db.AddRange(maker, warranty, t1, t2, customer);
                db.SaveChanges();
                // The ids are read after SaveChanges, which fills in the generated keys.
                return new Rows(tag, maker.CompanyId, warranty.CompanyId, t1.CarTypeId, t2.CarTypeId, customer.CustomerId);
            });
        }

        private int AddCar(Rows r, int type, string plek, string created)
        {
            return _factory.Db(db =>
            {
                // Cars are inserted directly so that CreateDate can be set. The grid test relies
                // on 2024-01-01 versus 2024-02-01 to fix the newest-first order.
                var car = new Car { Plek = plek, CustomerId = r.Customer, CarTypeId = type, UserId = 1, CreateDate = DateTime.Parse(created) };
                db.Add(car);
                db.SaveChanges();
                return car.CarId;
            });
        }

        private static async Task<JsonElement> Json(HttpClient client, string url, Dictionary<string, string> fields)
        {
            // Asserting 200 first makes a redirect or an error fail here with a clear status,
            // rather than later as a JSON parse error.
            var response = await client.PostAsync(url, new FormUrlEncodedContent(fields));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
        }

        /// <summary>
        /// jtStartIndex, jtPageSize and jtSorting are the paging and sort fields of a jTable grid.
        /// fullname and cartypes are the filters, left null when they are not given.
        /// </summary>
        private static Dictionary<string, string> Grid(string fullname = null, int? type = null, int size = 10) =>
            new() { ["jtStartIndex"] = "0", ["jtPageSize"] = size.ToString(), ["fullname"] = fullname, ["cartypes"] = type?.ToString() };

        /// <summary>
        /// Plates are written as number.letter-code.digits. The grid and GetCarsByCustomerId return
        /// them converted into other forms.
        /// </summary>
        private Dictionary<string, string> CarFields(Rows r, string plek) => new()
        {
            ["Plek"] = plek, ["Color"] = "سفید", ["CarYear"] = "1399", ["Description"] = "d",
            ["CreateDate"] = "2024-01-02 10:00", ["CustomerId"] = r.Customer.ToString(), ["CarTypeId"] = r.Type1.ToString()
        };

        /// <summary>
        /// MaxSellingPrice is 10 here. Every discount pair these tests expect to be accepted sums
        /// to 10 (6+4, 5+5), while 3+4 and 6+5 are refused.
        /// </summary>
        private Dictionary<string, string> ProductFields(Rows r, string title, int buyer, int recommender, params int[] types)
        {
            var fields = new Dictionary<string, string>
            {
                ["Title"] = title, ["Ampere"] = "60", ["Price"] = "1000", ["MinSellingPrice"] = "2", ["MaxSellingPrice"] = "10",
                ["DiscountOfProductForBuyer"] = buyer.ToString(), ["DiscountOfProductForRecommender"] = recommender.ToString(),
                ["CompanyId"] = r.Maker.ToString(), ["CompanyVarantyId"] = r.Warranty.ToString(), ["ProductType"] = "0", ["CreateDate"] = "2024-01-02 10:00"
            };
            // Indexed names CarTypeId[0], CarTypeId[1] and so on bind to a list under ASP.NET Core
            // model binding. Passing no types posts no car type fields at all.
            for (int i = 0; i < types.Length; i++)
                fields[$"CarTypeId[{i}]"] = types[i].ToString();
            return fields;
        }

        /// <summary>
        /// Includes CarTypeProducts so tests can see the join rows. Returns null when no product
        /// has the title, which the refusal test relies on.
        /// </summary>
        private Product ProductByTitle(string title) =>
            _factory.Db(db => db.Product.Include(p => p.CarTypeProducts).SingleOrDefault(p => p.Title == title));

        [Fact]
        public async Task CarsPageAndGridFilterPageAndConvertPlates()
        {
            var r = Seed();
            AddCar(r, r.Type1, "12.5.345678", "2024-01-01");
            AddCar(r, r.Type2, "11.2.987654", "2024-02-01");
            var client = await _factory.SignIn();

            // The filter form must have a fullname input and must list car types as options,
            // including this test's first type.
            string page = await client.GetStringAsync("/Cars");
            Assert.Contains("name=\"fullname\"", page);
            Assert.Contains($">a{r.Tag}</option>", page);

            // Filtering by the seeded customer name returns exactly this test's two cars.
            var all = await Json(client, "/CarsFillGrid", Grid("n" + r.Tag));
            Assert.Equal("OK", all.GetProperty("result").GetString());
            Assert.Equal(2, all.GetProperty("totalRecordCount").GetInt32());
            // Newest first; number + GetPelakChar(letter code) + last six digits.
            Assert.Equal(new[] { "11ب987654", "12ث345678" }, all.GetProperty("records").EnumerateArray().Select(c => c.GetProperty("plek").GetString()));

            // With a page size of 1, the total still counts both cars, while only one record is
            // returned.
            var first = await Json(client, "/CarsFillGrid", Grid("n" + r.Tag, size: 1));
            Assert.Equal(2, first.GetProperty("totalRecordCount").GetInt32());
            Assert.Single(first.GetProperty("records").EnumerateArray());

            // Filtering by car type alone finds exactly one car, because Type1 was created for
            // this test. Each record also carries its customer.
            var byType = (await Json(client, "/CarsFillGrid", Grid(type: r.Type1))).GetProperty("records");
            Assert.Equal("12ث345678", byType.EnumerateArray().Single().GetProperty("plek").GetString());
            Assert.Equal("n" + r.Tag, byType[0].GetProperty("customer").GetProperty("name").GetString());

            // A name that no customer has gives an empty result with a total of zero.
            Assert.Equal(0, (await Json(client, "/CarsFillGrid", Grid("x" + r.Tag))).GetProperty("totalRecordCount").GetInt32());

            // The asked sort picks the page: the highest plate number first, not the newest car.
            var sorted = Grid("n" + r.Tag, size: 1);
            // With Plek DESC, "12.5.345678" sorts above "11.2.987654", so the older car fills the
            // one-row page.
            sorted["jtSorting"] = "Plek DESC";
            Assert.Equal("12ث345678", (await Json(client, "/CarsFillGrid", sorted)).GetProperty("records")[0].GetProperty("plek").GetString());
        }

        [Fact]
        public async Task CarCreateDetailsAndEditSave()
        {
            var r = Seed();
            var client = await _factory.SignIn();

            var response = await _factory.PostForm(client, "/Cars/Create", CarFields(r, "22.1.111111"));
            Assert.Equal("/Cars", response.Headers.Location.OriginalString);
            // Single works here because Seed made a customer that belongs only to this test.
            var car = _factory.Db(db => db.Car.Single(c => c.CustomerId == r.Customer));
            // UserId is not posted, so the 1 checked here is set on the server side.
            Assert.Equal((1, r.Type1), (car.UserId, car.CarTypeId));

            string details = await client.GetStringAsync($"/Cars/Details/{car.CarId}");
            Assert.Contains("22.1.111111", details);
            // Details shows the customer as name and family joined by a space.
            Assert.Contains($"n{r.Tag} f", details);

            var fields = CarFields(r, "22.1.222222");
            fields["CarId"] = car.CarId.ToString();
            // The edit changes both the plate and the car type, and the saved row must hold both
            // new values.
            fields["CarTypeId"] = r.Type2.ToString();
            response = await _factory.PostForm(client, $"/Cars/Edit/{car.CarId}", fields);
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            var edited = _factory.Db(db => db.Car.Find(car.CarId));
            Assert.Equal(("22.1.222222", r.Type2), (edited.Plek, edited.CarTypeId));
        }

        [Fact]
        public async Task CarAjaxActionsSaveAndList()
        {
            var r = Seed();
            var client = await _factory.SignIn();

            var fields = CarFields(r, "33.3.333333");
            // IsDelete=true is posted, yet GetCarsByCustomerId below, which leaves deleted cars
            // out, still lists this car. So the create does not take IsDelete from the form.
            fields["IsDelete"] = "true";
            // Json posts the fields exactly as given, so the antiforgery field is added by hand
            // from the Create page.
            fields["__RequestVerificationToken"] = EvraRoFactory.Token(await client.GetStringAsync("/Cars/Create"));
            var created = await Json(client, "/Cars/CreateWithAjax", fields);
            Assert.Equal("success", created.GetProperty("status").GetString());

            // A user without the add-car permission is sent to sign in and saves nothing.
            var stranger = await _factory.SignInWithoutRoles();
            // The stranger's car would be a second car for the same customer. The Single call
            // further down shows that it was not saved.
            var refused = await _factory.PostForm(stranger, "/Login", CarFields(r, "34.3.333333"), "/Cars/CreateWithAjax");
            Assert.Equal("/Login?/Cars/CreateWithAjax", refused.Headers.Location.OriginalString);

            // Car types come back as text/value pairs, with the id as a string in value.
            var types = await Json(client, "/Cars/ListAllCarsWithAjax", new());
            Assert.Contains(types.EnumerateArray(), t => t.GetProperty("text").GetString() == "a" + r.Tag && t.GetProperty("value").GetString() == r.Type1.ToString());

            var cars = await Json(client, "/GetCarsByCustomerId", new() { ["customerId"] = r.Customer.ToString() });
            var car = cars.EnumerateArray().Single();
            // This endpoint writes plates differently from the grid: 33.3.333333 becomes
            // 33-پ-333333.
            Assert.Equal("33-پ-333333", car.GetProperty("plek").GetString());
            Assert.Equal("a" + r.Tag, car.GetProperty("carType").GetProperty("title").GetString());
        }

        [Fact]
        public async Task CarDeleteIsSoft()
        {
            var r = Seed();
            int id = AddCar(r, r.Type1, "44.4.444444", "2024-01-01");
            var client = await _factory.SignIn();

            // The GET confirmation page must show the plate before the POST deletes the car.
            Assert.Contains("44.4.444444", await client.GetStringAsync($"/Cars/Delete/{id}"));
            var response = await _factory.PostForm(client, $"/Cars/Delete/{id}", new());
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);

            // Soft delete keeps the row with IsDelete true. Both the grid and GetCarsByCustomerId
            // then leave the car out.
            Assert.True(_factory.Db(db => db.Car.Find(id).IsDelete));
            Assert.Equal(0, (await Json(client, "/CarsFillGrid", Grid("n" + r.Tag))).GetProperty("totalRecordCount").GetInt32());
            Assert.Empty((await Json(client, "/GetCarsByCustomerId", new() { ["customerId"] = r.Customer.ToString() })).EnumerateArray());
        }

        [Fact]
        public async Task ProductCreateSavesCarTypesAndShowsInListAndDetails()
        {
            var r = Seed();
            var client = await _factory.SignIn();

            // Two car types are posted, so two join rows are expected. The redirect to /Products
            // marks success.
            var response = await _factory.PostForm(client, "/Products/Create", ProductFields(r, "p" + r.Tag, 6, 4, r.Type1, r.Type2));
            Assert.Equal("/Products", response.Headers.Location.OriginalString);
            var product = ProductByTitle("p" + r.Tag);
            // The ids are ordered before comparing, since the order of the join rows is not fixed.
            Assert.Equal(new[] { r.Type1, r.Type2 }, product.CarTypeProducts.Select(c => c.CarTypeId).OrderBy(i => i));
            // ProductType 0 is posted, but the saved product has no ProductType.
            Assert.Null(product.ProductType);

            Assert.Contains("p" + r.Tag, await client.GetStringAsync("/Products"));
            Assert.Contains("m" + r.Tag, await client.GetStringAsync($"/Products/Details/{product.ProductId}"));
        }

        [Fact]
        public async Task DiscountsMustAddUpToTheMaximumOnCreateAndEdit()
        {
            var r = Seed();
            var client = await _factory.SignIn();

            // 3 + 4 does not make 10, so the form comes back with 200 and the error message, and
            // no product is stored. HtmlDecode is needed because Razor writes non-ASCII text as
            // character references.
            var response = await _factory.PostForm(client, "/Products/Create", ProductFields(r, "p" + r.Tag, 3, 4, r.Type1));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("درصد تخفیف معرف باید برابر حداکثر تخفیف محصول باشد", WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync()));
            Assert.Null(ProductByTitle("p" + r.Tag));

            await _factory.PostForm(client, "/Products/Create", ProductFields(r, "p" + r.Tag, 6, 4, r.Type1));
            int id = ProductByTitle("p" + r.Tag).ProductId;
            var fields = ProductFields(r, "q" + r.Tag, 6, 5, r.Type2);
            fields["ProductId"] = id.ToString();
            // 6 + 5 on edit is refused as well. The product keeps Type1 as its only car type and
            // keeps its title p + tag.
            response = await _factory.PostForm(client, $"/Products/Edit/{id}", fields);
            Assert.Contains("درصد تخفیف معرف باید برابر حداکثر تخفیف محصول باشد", WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync()));
            Assert.Equal(r.Type1, ProductByTitle("p" + r.Tag).CarTypeProducts.Single().CarTypeId);
        }

        [Fact]
        public async Task ProductEditReplacesCarTypes()
        {
            var r = Seed();
            var client = await _factory.SignIn();
            await _factory.PostForm(client, "/Products/Create", ProductFields(r, "p" + r.Tag, 6, 4, r.Type1, r.Type2));
            int id = ProductByTitle("p" + r.Tag).ProductId;

            // 5 + 5 is accepted. Only Type2 is posted, so the join row for Type1 has to go.
            var fields = ProductFields(r, "q" + r.Tag, 5, 5, r.Type2);
            fields["ProductId"] = id.ToString();
            var response = await _factory.PostForm(client, $"/Products/Edit/{id}", fields);

            Assert.Equal("/Products", response.Headers.Location.OriginalString);
            var product = ProductByTitle("q" + r.Tag);
            Assert.Equal(r.Type2, product.CarTypeProducts.Single().CarTypeId);
            // UserId is not in the form, and the saved row holds 1.
            Assert.Equal((5m, 1), (product.DiscountOfProductForBuyer, product.UserId));

            // No car type ticked leaves none; a product deleted meanwhile stays deleted.
            _factory.Db(db => db.Database.ExecuteSqlInterpolated($"UPDATE product SET isdelete = true WHERE productid = {id}"));
            // Removing CarTypeId[0] posts no car types at all. The edit must then clear every join
            // row, and it must leave IsDelete as it is, since the form does not carry that field.
            fields.Remove("CarTypeId[0]");
            await _factory.PostForm(client, $"/Products/Edit/{id}", fields);
            product = ProductByTitle("q" + r.Tag);
            Assert.Empty(product.CarTypeProducts);
            Assert.True(product.IsDelete);
        }

        [Fact]
        public async Task ProductDeleteIsSoft()
        {
            var r = Seed();
            var client = await _factory.SignIn();
            // No car types are passed, so the product is created with none.
            await _factory.PostForm(client, "/Products/Create", ProductFields(r, "p" + r.Tag, 6, 4));
            int id = ProductByTitle("p" + r.Tag).ProductId;

            Assert.Contains("p" + r.Tag, await client.GetStringAsync($"/Products/Delete/{id}"));
            var response = await _factory.PostForm(client, $"/Products/Delete/{id}", new());

            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.True(ProductByTitle("p" + r.Tag).IsDelete);
            Assert.DoesNotContain("p" + r.Tag, await client.GetStringAsync("/Products"));
            // A soft-deleted product is also left out of FilterProducts.
            Assert.Empty((await Json(client, "/FilterProducts", new() { ["title"] = "p" + r.Tag })).EnumerateArray());
        }

        [Fact]
        public async Task ProductJsonByIdAndFilter()
        {
            var r = Seed();
            var client = await _factory.SignIn();
            await _factory.PostForm(client, "/Products/Create", ProductFields(r, "p" + r.Tag, 6, 4, r.Type1));
            int id = ProductByTitle("p" + r.Tag).ProductId;

            // The maker comes back as companies[0], and the warranty company comes back by its
            // title in companyVarantyTitle.
            var product = await Json(client, "/GetProductById", new() { ["productId"] = id.ToString() });
            Assert.Equal("m" + r.Tag, product.GetProperty("companies")[0].GetProperty("title").GetString());
            Assert.Equal("w" + r.Tag, product.GetProperty("companyVarantyTitle").GetString());
            Assert.Equal("a" + r.Tag, product.GetProperty("carTypes").EnumerateArray().Single().GetProperty("title").GetString());

            // The title filter matches the tag inside p + tag. The company filter must match the
            // maker's title, since the same search with the warranty company's title finds
            // nothing.
            var found = await Json(client, "/FilterProducts", new() { ["title"] = r.Tag, ["ampere"] = "60", ["company"] = "m" + r.Tag });
            Assert.Equal(id, found.EnumerateArray().Single().GetProperty("productId").GetInt32());
            Assert.Empty((await Json(client, "/FilterProducts", new() { ["title"] = r.Tag, ["company"] = "w" + r.Tag })).EnumerateArray());
        }
    }
}
