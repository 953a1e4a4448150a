/*
 * Signs users in at /Login with their user name and password (the cookie's Name claim is the user
 * name, which the other controllers look users up by) and signs them out at /Logout.
 */
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;
using EvraRo.Core.DTOs;
using EvraRo.Core.Services.Interfaces;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;

namespace EvraRo.Web.Controllers
{
    public class AccountController : Controller
    {
        private IUserService _userService;

        public AccountController(IUserService userService)
        {
            _userService = userService;
        }

        /// <summary>
        /// Shows the sign-in form; ReturnUrl defaults to / and reaches the form through ViewBag.
        /// </summary>
        [Route("Login")]
        public IActionResult Login(string ReturnUrl = "/")
        {
            ViewBag.ReturnUrl = ReturnUrl;
            return View();
        }

        [HttpPost]
        [Route("Login")]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Login(LoginViewModel login, string ReturnUrl = "/")
        {
            // Set again so the form, shown again after a failed attempt, still posts back with the
            // same return address.
            ViewBag.ReturnUrl = ReturnUrl;
            if (!ModelState.IsValid)
            {
                return View(login);
            }

            // LoginUser returns null when no user matches the name and password; one message
            // covers both an unknown name and a wrong password.
            var user = _userService.LoginUser(login);
            if (user == null)
            {
                ModelState.AddModelError("UserName", "نام کاربری یا کلمه عبور اشتباه است");
                return View(login);
            }
            // A correct name and password are still refused while the account is not active.
            if (!user.IsActive)
            {
                ModelState.AddModelError("UserName", "حساب کاربری شما فعال نشده است");
                return View(login);
            }

            // NameIdentifier carries the id and Name the user name, which becomes
            // User.Identity.Name on later requests.
            var claims = new List<Claim>
            {
                new Claim(ClaimTypes.NameIdentifier, user.UserId.ToString()),
                new Claim(ClaimTypes.Name, user.UserName)
            };
            var principal = new ClaimsPrincipal(new ClaimsIdentity(claims, CookieAuthenticationDefaults.AuthenticationScheme));
            // RememberMe decides whether the cookie is persistent and outlives the browser session
            // or is dropped when the browser closes.
            await HttpContext.SignInAsync(principal, new AuthenticationProperties { IsPersistent = login.RememberMe });
            // A ReturnUrl that is not local, such as an absolute address on another host, is
            // replaced by /, since LocalRedirect throws for non-local addresses.
            return LocalRedirect(Url.IsLocalUrl(ReturnUrl) ? ReturnUrl : "/");
        }

        [Route("Logout")]
        public async Task<IActionResult> Logout()
        {
            // Removes the sign-in cookie of the cookie scheme before going back to the sign-in
            // page.
            await HttpContext.SignOutAsync(CookieAuthenticationDefaults.AuthenticationScheme);
            return Redirect("/Login");
        }
    }
}
