/*
 * Serves the list, detail, create, edit and delete pages for Ampere price records, reading and
 * writing them through the EF Core context MyCmsContext. Each GET action loads or prepares a
 * record and renders a view. Each POST action checks the anti-forgery token, writes through the
 * context, and then either redirects to Index on success or shows the form again. Create and Edit
 * set UserId to the signed-in user's id, fetched from IUserService, before saving. Each GET and
 * POST pair carries the same PermissionChecker number, so anyone allowed to open a form is also
 * allowed to submit it.
 */
using System.Linq;
using System.Threading.Tasks;
using EvraRo.Core.Security;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Ampere;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.Web.Controllers
{
    /// <summary>
    /// Applying Authorize to the class requires sign-in for every action, on top of each action's
    /// own PermissionChecker.
    /// </summary>
    [Authorize]
    public class AmperesController : Controller
    {
        #region Constructor

        private readonly MyCmsContext _context;

        private IUserService _userService;
        /// <summary>
        /// Both dependencies are supplied by dependency injection, and every action in one request
        /// uses the same context instance.
        /// </summary>
        public AmperesController(MyCmsContext context, IUserService userService)
        {
            _context = context;
            _userService = userService;
        }

        #endregion

        // GET: Amperes
        [PermissionChecker(21)]
        public async Task<IActionResult> Index()
        {
            // Loads the whole table with no filter or ordering.
            var amperes = await _context.Ampere.ToListAsync();
            return View(amperes);
        }

        // GET: Amperes/Details/5
        [PermissionChecker(24)]
        public async Task<IActionResult> Details(int? id)
        {
            // A request without an id in the route gets a 404 instead of running a query.
            if (id == null)
            {
                return NotFound();
            }

            var ampere = await _context.Ampere
                .FirstOrDefaultAsync(m => m.AmpereId == id);
            if (ampere == null)
            {
                return NotFound();
            }

            return View(ampere);
        }

        // GET: Amperes/Create
        [PermissionChecker(22)]
        public IActionResult Create()
        {
            return View();
        }

        // POST: Amperes/Create
        // To protect from overposting attacks, enable the specific properties you want to bind to.
        // For more details, see http://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(22)]
        public async Task<IActionResult> Create([Bind("AmpereId,BuyPric,SellPric,CreateDate")] Ampere ampere)
        {
            // UserId is not in the Bind list, so it comes from the sign-in name rather than from
            // the form. It is set before validation, so a form redisplayed as invalid still
            // carries it.
            ampere.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
            if (ModelState.IsValid)
            {
                _context.Add(ampere);
                await _context.SaveChangesAsync();
                return RedirectToAction(nameof(Index));
            }
            return View(ampere);
        }

        // GET: Amperes/Edit/5
        [PermissionChecker(23)]
        public async Task<IActionResult> Edit(int? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var ampere = await _context.Ampere.FindAsync(id);
            if (ampere == null)
            {
                return NotFound();
            }
            return View(ampere);
        }

        // POST: Amperes/Edit/5
        // To protect from overposting attacks, enable the specific properties you want to bind to.
        // For more details, see http://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(23)]
        public async Task<IActionResult> Edit(int id, [Bind("AmpereId,BuyPric,SellPric,CreateDate")] Ampere ampere)
        {
            ampere.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
            // The route id must match the posted AmpereId. For example, posting AmpereId 7 to
            // Edit/5 returns 404 and nothing is saved.
            if (id != ampere.AmpereId)
            {
                return NotFound();
            }

            if (ModelState.IsValid)
            {
                try
                {
                    // Update attaches the posted object as detached and marks all of its
                    // properties modified, so the whole row is rewritten from the bound values.
                    _context.Update(ampere);
                    await _context.SaveChangesAsync();
                }
                catch (DbUpdateConcurrencyException)
                {
                    // If the save hits a concurrency conflict and the record has since been
                    // deleted, the result is a 404. Any other concurrency failure is rethrown.
                    if (!AmpereExists(ampere.AmpereId))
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
            return View(ampere);
        }

        // GET: Amperes/Delete/5
        [PermissionChecker(25)]
        public async Task<IActionResult> Delete(int? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            // This GET only shows a confirmation page. The actual removal happens in
            // DeleteConfirmed, which ActionName maps to the POST for Delete.
            var ampere = await _context.Ampere
                .FirstOrDefaultAsync(m => m.AmpereId == id);
            if (ampere == null)
            {
                return NotFound();
            }

            return View(ampere);
        }

        // POST: Amperes/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [PermissionChecker(25)]
        public async Task<IActionResult> DeleteConfirmed(int id)
        {
            // FindAsync looks among entities the context already tracks before it queries the
            // database.
            var ampere = await _context.Ampere.FindAsync(id);
            if (ampere == null)
            {
                return NotFound();
            }
            _context.Ampere.Remove(ampere);
            await _context.SaveChangesAsync();
            return RedirectToAction(nameof(Index));
        }

        /// <summary>
        /// Runs a synchronous Any query. It is called only from Edit's concurrency handler.
        /// </summary>
        private bool AmpereExists(int id)
        {
            return _context.Ampere.Any(e => e.AmpereId == id);
        }
    }
}
