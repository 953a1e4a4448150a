/*
 * Serves the public contact page; it needs no sign-in.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace EvraRo.Web.Controllers
{
    [AllowAnonymous]
    public class GeneralController : Controller
    {
        public IActionResult ContactUs()
        {
            return View();
        }
    }
}
