using System.Net;
using System.Threading.Tasks;
using EvraRo.Core.Security;
using EvraRo.DataLayer.Enteties.User;
using Xunit;

namespace EvraRo.Tests
{
    [Collection("web")]
    public class SignInTests
    {
        private readonly EvraRoFactory _factory;

        public SignInTests(EvraRoFactory factory)
        {
            _factory = factory;
        }

        [Fact]
        public async Task RightPasswordSignsInAndSignOutEndsIt()
        {
            var client = await _factory.SignIn();
            Assert.Contains("خروج (admin)", await client.GetStringAsync("/Login"));

            await client.GetAsync("/Logout");
            var response = await client.GetAsync("/Stores");
            Assert.StartsWith("/Login", response.Headers.Location.PathAndQuery);
        }

        [Fact]
        public async Task WrongPasswordStaysOnTheFormWithAMessage()
        {
            var client = _factory.Client();
            var response = await _factory.PostForm(client, "/Login", new() { ["UserName"] = "admin", ["Password"] = "wrong" });

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("نام کاربری یا کلمه عبور اشتباه است", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task PageWithoutItsPermissionSendsTheUserToLogin()
        {
            _factory.Db(db =>
            {
                db.Users.Add(new User { UserName = "noroles", Password = PasswordHelper.EncodePasswordMd5("pw"), IsActive = true, StoreId = 1 });
                return db.SaveChanges();
            });
            var client = await _factory.SignIn("noroles", "pw");

            var response = await client.GetAsync("/Stores");

            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.Equal("/Login?/Stores", response.Headers.Location.OriginalString);
        }
    }
}
