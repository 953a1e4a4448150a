/*
 * Tests of user and role management, run on the shared "web" factory. Most tests first build roles
 * and users directly through IPermissionService and IUserService, then sign in as the admin and
 * drive the /Users pages with form posts. Results are checked in the database, through the
 * services, and by which pages a user can then open. A refused page shows up as a redirect to
 * /Login? followed by the requested path. Each test uses its own user names and role titles
 * because every test shares one database during the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using EvraRo.Core.DTOs;
using EvraRo.Core.Security;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Enteties.User;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace EvraRo.Tests
{
    [Collection("web")]
    public class UsersRolesTests
    {
        /// <summary>
        /// This is the validation message the user forms show when no role is selected; responses
        /// are searched for it as raw text.
        /// </summary>
        private const string NoRole = "لطفا یک نقش برای کاربر انتخاب نمایید";
        private readonly EvraRoFactory _factory;

        public UsersRolesTests(EvraRoFactory factory)
        {
            _factory = factory;
        }

        /// <summary>
        /// Both services come from one new scope that ends when work returns, so work must hand
        /// back finished values, not live queries.
        /// </summary>
        private T Run<T>(System.Func<IPermissionService, IUserService, T> work)
        {
            using var scope = _factory.Services.CreateScope();
            return work(scope.ServiceProvider.GetRequiredService<IPermissionService>(), scope.ServiceProvider.GetRequiredService<IUserService>());
        }

        /// <summary>
        /// The role is saved first so that its new id can be used to attach the permissions; with
        /// no permissions given, an empty list is passed.
        /// </summary>
        private int NewRole(string title, params int[] permissions) => Run((p, u) =>
        {
            int id = p.AddRole(new Role { RoleTitle = title });
            p.AddPermissionsToRole(id, permissions.ToList());
            return id;
        });

        private int NewUser(string name, params int[] roles) => Run((p, u) =>
        {
            int id = u.AddUserFromAdmin(new CreateUserViewModel { UserName = name, Email = name + "@x.com", Password = "pw", StoreId = 1 });
            p.AddRolesToUser(roles.ToList(), id);
            return id;
        });

        /// <summary>
        /// Single throws if no user, or more than one user, has the name.
        /// </summary>
        private User Stored(string name) => _factory.Db(db => db.Users.Single(u => u.UserName == name));

        /// <summary>
        /// This returns the raw Location header, or null when the response has none. Because the
        /// client does not follow redirects, it shows where the program sends a refused request.
        /// </summary>
        private static async Task<string> Location(HttpClient client, string url) => (await client.GetAsync(url)).Headers.Location?.OriginalString;

        [Fact]
        public async Task CreatedUserSignsInWithItsPasswordAndReachesExactlyItsRolesPages()
        {
            // The last assertions of this test show that permission 69 alone opens /Users but not
            // /Users/RolesList or /Users/Create.
            int role = NewRole("usr-lister", 69);
            var admin = await _factory.SignIn();
            // The create page must offer the new role as a checkbox before the form can send it.
            Assert.Contains($"name=\"SelectedRoles\" value=\"{role}\"", await admin.GetStringAsync("/Users/Create"));

            var response = await _factory.PostForm(admin, "/Users/Create", new() { ["UserName"] = "usrnew", ["Email"] = "usrnew@x.com",
                ["Password"] = "secret", ["Name"] = "Ali", ["StoreId"] = "1", ["SelectedRoles"] = role.ToString() });

            Assert.Equal("/Users", response.Headers.Location.OriginalString);
            // The stored password is the MD5 encoding of the plain text, the same form that /Login
            // checks.
            Assert.Equal(PasswordHelper.EncodePasswordMd5("secret"), Stored("usrnew").Password);
            var user = await _factory.SignIn("usrnew", "secret");
            Assert.Equal(HttpStatusCode.OK, (await user.GetAsync("/Users")).StatusCode);
            // A page the user lacks permission for redirects to /Login? followed by that page's
            // path.
            Assert.Equal("/Login?/Users/RolesList", await Location(user, "/Users/RolesList"));
            Assert.Equal("/Login?/Users/Create", await Location(user, "/Users/Create"));
        }

        [Fact]
        public async Task EditUserReplacesRolesTicksThemAndKeepsAnEmptyPassword()
        {
            int oldRole = NewRole("usr-old", 69), newRole = NewRole("usr-new", 74);
            int id = NewUser("usredit", oldRole);
            var admin = await _factory.SignIn();
            // The edit page ticks the role the user holds before the change.
            Assert.Contains($"value=\"{oldRole}\" checked=\"checked\"", await admin.GetStringAsync($"/Users/EditUser/{id}"));

            // The empty Password checks that editing keeps the stored password; ExpireDate is sent
            // in yyyy-MM-dd form and read back as 1 March 2027.
            var response = await _factory.PostForm(admin, $"/Users/EditUser/{id}", new() { ["UserId"] = id.ToString(), ["UserName"] = "usredit",
                ["Email"] = "usredit2@x.com", ["Password"] = "", ["StoreId"] = "1", ["ExpireDate"] = "2027-03-01", ["SelectedRoles"] = newRole.ToString() });

            Assert.Equal("/Users", response.Headers.Location.OriginalString);
            // Only the new role remains, so editing replaces the user's role rows rather than
            // adding to them.
            Assert.Equal(new[] { newRole }, _factory.Db(db => db.UserRoles.Where(r => r.UserId == id).Select(r => r.RoleId).ToList()));
            Assert.Equal(("usredit2@x.com", new DateTime(2027, 3, 1)), (Stored("usredit").Email, Stored("usredit").ExpireDate));
            Assert.Contains($"value=\"{newRole}\" checked=\"checked\"", await admin.GetStringAsync($"/Users/EditUser/{id}"));
            // Signing in with the original "pw" shows that the empty password field left the
            // stored hash as it was.
            await _factory.SignIn("usredit", "pw");
        }

        [Fact]
        public async Task DeletedUserLeavesTheListAndJoinsTheDeletedOnes()
        {
            int id = NewUser("usrgone", 1);
            var admin = await _factory.SignIn();
            // The delete page is a confirmation that shows the user's data, here the email.
            Assert.Contains("usrgone@x.com", await admin.GetStringAsync($"/Users/DeleteUser/{id}"));

            var response = await _factory.PostForm(admin, $"/Users/DeleteUser/{id}", new() { ["UserId"] = id.ToString() });

            Assert.Equal("/Users", response.Headers.Location.OriginalString);
            Assert.DoesNotContain("<td>usrgone</td>", await admin.GetStringAsync("/Users?filterUserName=usrgone"));
            // After the delete the user is still stored: it is missing from the normal list but
            // appears once among deleted users.
            Assert.Single(Run((p, u) => u.GetDeleteUsers(1, "", "usrgone").Users));
        }

        [Fact]
        public async Task ListFiltersByUserNameAndEmailAndKeepsTheFilterInPageLinks()
        {
            NewUser("usrfilta", 1);
            NewUser("usrfiltb", 1);
            var admin = await _factory.SignIn();

            string byName = await admin.GetStringAsync("/Users?filterUserName=usrfilta");
            string byEmail = await admin.GetStringAsync("/Users?filterEmail=usrfiltb@");

            Assert.Contains("name=\"filterEmail\"", byName);
            Assert.Contains("<td>usrfilta</td>", byName);
            Assert.DoesNotContain("usrfiltb", byName);
            // The page links carry the active filter; &amp; is the HTML-encoded &.
            Assert.Contains("/Users?pageId=1&amp;filterUserName=usrfilta", byName);
            Assert.Contains("<td>usrfiltb</td>", byEmail);
            Assert.DoesNotContain("usrfilta", byEmail);
        }

        [Fact]
        public void GetUsersCutsPagesOfTwentyFiltersAndLeavesDeletedOut()
        {
            _factory.Db(db =>
            {
                // This adds 22 users, with i from 0 to 21. Emails alternate between p0 and p1 by i
                // % 2, and only i = 21 is marked deleted.
                db.Users.AddRange(Enumerable.Range(0, 22).Select(i => new User { UserName = $"usrpage{i}", Email = $"p{i % 2}@usrpage.x", Password = "x", StoreId = 1, IsDelete = i == 21 }));
                return db.SaveChanges();
            });

            // The arguments of GetUsers are page, email filter and user-name filter. The name
            // filter "usrpage" picks out only the users added above.
            var (first, second, odd, deleted) = Run((p, u) => (u.GetUsers(1, "", "usrpage"), u.GetUsers(2, "", "usrpage"),
                u.GetUsers(1, "p1@usrpage", "usrpage"), u.GetDeleteUsers(1, "", "usrpage")));

            // Users 0 to 20 are the 21 that are not deleted. A page of 20 leaves one user for page
            // 2, so PageCount is 2. The email filter p1 then matches the odd values of i from 1 to
            // 19, which gives 10.
            Assert.Equal((20, 2, 1), (first.Users.Count, first.PageCount, first.CurrentPage));
            // The second page holds usrpage20, so the list keeps the order in which the users were
            // inserted.
            Assert.Equal(new[] { "usrpage20" }, second.Users.Select(u => u.UserName));
            Assert.Equal(10, odd.Users.Count);
            Assert.Equal(new[] { "usrpage21" }, deleted.Users.Select(u => u.UserName));
        }

        [Fact]
        public async Task CreateRoleSavesTitleAndTickedPermissions()
        {
            var admin = await _factory.SignIn();

            // The form is built by hand because two SelectedPermission values are needed, and the
            // Dictionary that PostForm takes can hold only one.
            string token = EvraRoFactory.Token(await admin.GetStringAsync("/Users/CreateRole"));

            var response = await admin.PostAsync("/Users/CreateRole", new FormUrlEncodedContent(new KeyValuePair<string, string>[] { new("RoleTitle", "usr-made"),
                new("SelectedPermission", "69"), new("SelectedPermission", "74"), new("__RequestVerificationToken", token) }));

            // The POST response itself holds the role list with the new row in it.
            Assert.Contains("<td>usr-made</td>", await response.Content.ReadAsStringAsync());
            int id = _factory.Db(db => db.Roles.Single(r => r.RoleTitle == "usr-made").RoleId);
            // Order() makes the comparison independent of the order in which permissions are
            // stored.
            Assert.Equal(new[] { 69, 74 }, Run((p, u) => p.PermissionsRole(id).Order()));
        }

        [Fact]
        public async Task EditRoleReplacesItsPermissionsAndItsUsersFollow()
        {
            int role = NewRole("usr-switch", 69);
            NewUser("usrswitch", role);
            var admin = await _factory.SignIn();
            Assert.Contains("name=\"SelectedPermission\" value=\"69\" checked=\"checked\"", await admin.GetStringAsync($"/Users/EditRole/{role}"));

            // The edit swaps permission 69 for 74 and renames the role; the user row is left
            // alone.
            await _factory.PostForm(admin, $"/Users/EditRole/{role}", new() { ["RoleId"] = role.ToString(), ["RoleTitle"] = "usr-switched", ["SelectedPermission"] = "74" });

            Assert.Equal("usr-switched", _factory.Db(db => db.Roles.Find(role).RoleTitle));
            Assert.Equal(new[] { 74 }, Run((p, u) => p.PermissionsRole(role)));
            // Access is read through the role, so the user now follows the new permission: /Users
            // is refused and RolesList opens.
            var user = await _factory.SignIn("usrswitch", "pw");
            Assert.Equal("/Login?/Users", await Location(user, "/Users"));
            Assert.Equal(HttpStatusCode.OK, (await user.GetAsync("/Users/RolesList")).StatusCode);
        }

        [Fact]
        public async Task DeletedRoleLeavesTheListAndGivesNoMorePermissions()
        {
            int role = NewRole("usr-doomed", 74);
            NewUser("usrdoomed", role);
            var admin = await _factory.SignIn();
            Assert.Contains("usr-doomed", await admin.GetStringAsync($"/Users/DeleteRole/{role}"));

            var response = await _factory.PostForm(admin, $"/Users/DeleteRole/{role}", new() { ["RoleId"] = role.ToString() });

            // The response to the delete already renders the role list, without the deleted role.
            Assert.DoesNotContain("usr-doomed", await response.Content.ReadAsStringAsync());
            var user = await _factory.SignIn("usrdoomed", "pw");
            // The deleted role no longer grants permission 74 to its former member.
            Assert.Equal("/Login?/Users/RolesList", await Location(user, "/Users/RolesList"));
        }

        [Fact]
        public async Task ProfileShowsOwnDataAndSavesANewHashedPassword()
        {
            NewUser("usrself", 1);
            var user = await _factory.SignIn("usrself", "pw");
            Assert.Contains("value=\"usrself@x.com\"", await user.GetStringAsync("/Users/Profile"));

            // The profile form carries no StoreId or role fields; a user edits only their own
            // data.
            var response = await _factory.PostForm(user, "/Users/Profile", new() { ["UserName"] = "usrself", ["Email"] = "usrself2@x.com",
                ["Password"] = "fresh", ["Name"] = "Sara", ["Mobile"] = "9120000000" });

            Assert.Equal("/", response.Headers.Location.OriginalString);
            var stored = Stored("usrself");
            // Mobile is posted as text and stored as the long 9120000000; the property Nmae is
            // used under that name.
            Assert.Equal(("usrself2@x.com", "Sara", 9120000000L, PasswordHelper.EncodePasswordMd5("fresh")), (stored.Email, stored.Nmae, stored.Mobile.Value, stored.Password));
            await _factory.SignIn("usrself", "fresh");
        }

        [Fact]
        public async Task FormsWithoutARoleOrARoleTitleOrWithATakenNameStayWithAMessage()
        {
            int id = NewUser("usrnorole", 1);
            var admin = await _factory.SignIn();
            // This dictionary has no SelectedRoles, so the same fields serve both the create and
            // the edit post.
            var user = new Dictionary<string, string> { ["UserId"] = id.ToString(), ["UserName"] = "usrnorole2", ["Email"] = "usrnorole2@x.com", ["Password"] = "pw", ["StoreId"] = "1" };

            var create = await _factory.PostForm(admin, "/Users/Create", user);
            var edit = await _factory.PostForm(admin, $"/Users/EditUser/{id}", user);
            var role = await _factory.PostForm(admin, "/Users/CreateRole", new() { ["RoleTitle"] = "", ["SelectedPermission"] = "69" });
            // The copy renames the user to "admin", a name that already exists, and adds a role so
            // that the role check passes and the duplicate-name check is reached.
            var taken = await _factory.PostForm(admin, $"/Users/EditUser/{id}", new(user) { ["UserName"] = "admin", ["SelectedRoles"] = "1" });

            Assert.Contains(NoRole, await create.Content.ReadAsStringAsync());
            Assert.Contains(NoRole, await edit.Content.ReadAsStringAsync());
            Assert.Contains("لطفا مقادیر را با دقت وارد نمایید", await role.Content.ReadAsStringAsync());
            Assert.Contains("این نام کاربری قبلا ثبت شده است", await taken.Content.ReadAsStringAsync());
            // Neither rejected post was saved: the old email stays and no usrnorole2 exists.
            Assert.Equal("usrnorole@x.com", Stored("usrnorole").Email);
            Assert.False(_factory.Db(db => db.Users.Any(u => u.UserName == "usrnorole2")));
        }
    }
}
