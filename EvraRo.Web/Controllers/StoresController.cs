/*
 * Serves the branch list and the create, edit and delete forms, handing every read and write to
 * the injected store service instead of querying the database itself. Each GET form action and its
 * POST counterpart carry the same permission number, so a user who may open a form may also submit
 * it. POST actions check the anti-forgery token and redirect to Index on success. When model
 * validation fails, they redisplay the form with the posted values.
 */
using System;
using EvraRo.Core.Security;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Store;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.Web.Controllers
{
    [Authorize]

    public class StoresController : Controller
    {
        /// <summary>
        /// The only dependency the actions use. It is set once in the constructor for the
        /// controller instance that serves the request.
        /// </summary>
        private IStoreService _storeService;
        public StoresController(MyCmsContext context,IStoreService storeService)
        {
            _storeService = storeService;
        }

        

        [PermissionChecker(45)]
        public IActionResult Index()
        {

           
            return View(_storeService.Stores());
        }

        [PermissionChecker(46)]
        public IActionResult Create()
        {
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(46)]
        public IActionResult Create([Bind("StoreId,Title,Address,Phone,Responsible,Mobile,IsDelete")] Store store)
        {
            // Bind limits model binding to the listed properties, so other posted fields are
            // ignored. If the input is invalid, the form is shown again and nothing is saved.
            if (ModelState.IsValid)
            {
                _storeService.Create(store);
                return RedirectToAction(nameof(Index));
            }
            return View(store);
        }

        [PermissionChecker(47)]
        public IActionResult Edit(int? id)
        {
            // A missing or non-numeric id binds to null and returns 404 without a lookup.
            if (id == null)
            {
                return NotFound();
            }

            var store = _storeService.GetStoreById(id.Value);
            if (store == null)
            {
                return NotFound();
            }
            return View(store);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(47)]
        public IActionResult Edit(int id, [Bind("StoreId,Title,Address,Phone,Responsible,Mobile,IsDelete")] Store store)
        {
            // The route id must match the posted StoreId. For example, posting StoreId 7 to
            // /Stores/Edit/5 returns 404 and saves nothing.
            if (id != store.StoreId)
            {
                return NotFound();
            }

            if (ModelState.IsValid)
            {
                try
                {
                    _storeService.Edit(store);
                }
                catch (DbUpdateConcurrencyException)
                {
                    // On a concurrency failure, a store that no longer exists returns 404. Any
                    // other conflict is rethrown unchanged.
                    if (!StoreExists(store.StoreId))
                    {
                        return NotFound();
                    }
                    else
                    {
                        throw;
                    }
                }
                return RedirectToAction(nameof(Index));
            }
            return View(store);
        }

        [PermissionChecker(48)]
        public IActionResult Delete(int? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var store = _storeService.GetStoreById(id.Value);
            if (store == null)
            {
                return NotFound();
            }

            return View(store);
        }

        /// <summary>
        /// ActionName maps this POST to the Delete route, so the confirmation page posts back to
        /// the URL it was shown on.
        /// </summary>
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [PermissionChecker(48)]
        public IActionResult DeleteConfirmed(int id)
        {
            // Deletes by id alone. The store service decides what happens when the id is already
            // gone.
            _storeService.Delete(id);
            return RedirectToAction(nameof(Index));
        }

        private bool StoreExists(int id)
        {
            return _storeService.StoreExists(id);
        }
    }
}
