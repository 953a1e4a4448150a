/*
 * Sign-in and access tests driven over HTTP through the factory's clients. A signed-in admin sees
 * a sign-out link with the user name, and after signing out a protected page redirects to login. A
 * wrong password re-renders the form with status 200 and a message. A signed-in user without the
 * page's permission is redirected to the login path with the requested path appended as the query.
 */
using System.Net;
using System.Threading.Tasks;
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
            // The Location header is relative, so only its path and query are compared.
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
            var client = await _factory.SignInWithoutRoles();

            var response = await client.GetAsync("/Stores");

            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            // The requested path is appended raw after "?", with no parameter name.
            Assert.Equal("/Login?/Stores", response.Headers.Location.OriginalString);
        }
    }
}
