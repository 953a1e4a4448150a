/*
 * Serves the fund pages: every store's figures, the signed-in user's own store, a store's
 * operators, an operator's sales, and a store's clearings (the clearing form and the list of
 * clearings). Every figure comes from the injected fund service; the user service only tells
 * which store the signed-in user belongs to. The clearing page's refresh button asks
 * /GetLastStatusHesab for the store's current sales total.
 */
using System;
using EvraRo.Core.Security;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Enteties.Financial;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace EvraRo.Web.Controllers
{
    [Authorize]
    public class FundController : Controller
    {
        private IFundService _fundService;
        private IUserService _userService;
        public FundController(IFundService fundService, IUserService userService)
        {
            _fundService = fundService;
            _userService = userService;
        }

        [PermissionChecker(86)]
        public IActionResult Index()
        {
            return View(_fundService.CheckAllStroreFund());
        }

        [PermissionChecker(87)]
        public IActionResult MyFundStatus()
        {
            var user = _userService.GetUserByUserName(User.Identity.Name);
            return View(_fundService.CheckMyStroreFund(user.StoreId));
        }

        [PermissionChecker(89)]
        public IActionResult StoreUsers(int storeId)
        {
            return View(_fundService.StoreUsers(storeId));
        }

        [PermissionChecker(90)]
        public IActionResult GetOrderByUserId(int? id)
        {
            try
            {
                return View(_fundService.GetOrderByUserId(id));
            }
            catch (Exception e)
            {
                // The service throws for a missing id and for an operator with no sales; its
                // message is shown on the page instead of the list.
                ViewBag.ErrorMessage = e.Message;
                return View();
            }
        }

        [PermissionChecker(91)]
        public IActionResult Cleared(int storeId)
        {
            try
            {
                var storeFund = _fundService.CheckMyStroreFund(storeId);
                ViewBag.StoreData = storeFund;
                return View(new Financial { StoreId = storeId, OrderId = storeFund.LastOrderId });
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View(new Financial { StoreId = storeId });
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(91)]
        public IActionResult Cleared([Bind("StoreId,OrderId,ClearedDesc")] Financial financial)
        {
            // ClearedDateTime is left out of the binding: AddClearedStore stamps the clearing with
            // the server's clock whatever the form sent.
            if (ModelState.IsValid)
            {
                _fundService.AddClearedStore(financial);
                ViewBag.IsSuccess = true;
            }
            ViewBag.StoreData = _fundService.CheckMyStroreFund(financial.StoreId);
            return View(financial);
        }

        [PermissionChecker(91)]
        public IActionResult ClearedList(int storeId)
        {
            return View(_fundService.StroreClearedList(storeId));
        }

        /// <summary>
        /// The clearing page compares orderSum with its hidden input, which Razor wrote with the
        /// decimal's ToString(); the same text is sent here so an unchanged total compares equal.
        /// </summary>
        [HttpPost]
        [Route("GetLastStatusHesab")]
        [PermissionChecker(91)]
        public JsonResult GetLastStatusHesab(int storeId)
        {
            return Json(new { orderSum = _fundService.CheckMyStroreFund(storeId).OrderSum.ToString() });
        }
    }
}
