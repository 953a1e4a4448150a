/*
 * Lets staff list, view, create and edit system message templates, reading and writing the
 * SystemMessages set directly through the EF Core context. Create and Edit both overwrite UserId
 * with the id of the signed-in user, which the user service looks up by name, so every save
 * records who last saved the template. Each GET/POST pair shares a permission number, and POSTs
 * check the anti-forgery token. A validation failure redisplays the form, and a concurrency
 * failure on a template that has since disappeared returns 404.
 */
using System.Linq;
using System.Threading.Tasks;
using EvraRo.Core.Security;
using EvraRo.Core.Services;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.SMS;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.Web.Controllers
{
    [Authorize]
    public class SystemMessagesController : Controller
    {
        private readonly MyCmsContext _context;
        private ICustomerService _customerService;
        private ISystemMessagesService _systemMessagesService;
        private ICarService _carService;
        private IOrderService _orderService;
        /// <summary>
        /// Resolves the signed-in user's name to the UserId stamped on each saved template.
        /// </summary>
        private IUserService _userService;
        public SystemMessagesController(MyCmsContext context,ICustomerService customerService,ISystemMessagesService systemMessagesService,
        ICarService carService,IOrderService orderService,IUserService userService)
        {
            _context = context;
            _customerService = customerService;
            _systemMessagesService = systemMessagesService;
            _carService = carService;
            _orderService = orderService;
            _userService = userService;
        }

        // GET: SystemMessages
        [PermissionChecker(64)]
        public async Task<IActionResult> Index()
        {
            var systemMessages = await _context.SystemMessages.ToListAsync();
            return View(systemMessages);
        }

        // GET: SystemMessages/Details/5
        [PermissionChecker(67)]
        public async Task<IActionResult> Details(int? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            // FirstOrDefaultAsync returns null when no row has this id, and that becomes a 404
            // below.
            var systemMessages = await _context.SystemMessages
                .FirstOrDefaultAsync(m => m.Id == id);
            if (systemMessages == null)
            {
                return NotFound();
            }

            return View(systemMessages);
        }

        // GET: SystemMessages/Create
        [PermissionChecker(65)]
        public IActionResult Create()
        {
            return View();
        }

        // POST: SystemMessages/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(65)]
        public async Task<IActionResult> Create([Bind("Id,MsgCode,Title,Message")] SystemMessages systemMessages)
        {
            // UserId is not in Bind, so a posted value for it is never used. On every create it is
            // filled from the name of the signed-in identity instead.
            systemMessages.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
                
            if (ModelState.IsValid)
            {
                _context.Add(systemMessages);
                await _context.SaveChangesAsync();
                return RedirectToAction(nameof(Index));
            }
            return View(systemMessages);
        }

        // GET: SystemMessages/Edit/5
        [PermissionChecker(66)]
        public async Task<IActionResult> Edit(int? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            // FindAsync looks up by primary key. If the context already tracks that entity, it can
            // return it without a query.
            var systemMessages = await _context.SystemMessages.FindAsync(id);
            if (systemMessages == null)
            {
                return NotFound();
            }
            return View(systemMessages);
        }

        // POST: SystemMessages/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(66)]
        public async Task<IActionResult> Edit(int id, [Bind("Id,MsgCode,Title,Message")] SystemMessages systemMessages)
        {
            // A posted Id that differs from the route id, such as Id 9 sent to Edit/3, returns 404
            // before anything is stamped or saved.
            if (id != systemMessages.Id)
            {
                return NotFound();
            }
            // This is stamped again on every edit, so the stored UserId names the user who last
            // saved the template, not its creator.
            systemMessages.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
            if (ModelState.IsValid)
            {
                try
                {  
                    // Update marks the posted, untracked object as modified without loading the
                    // stored row first. Every mapped column is therefore written from the posted
                    // object.
                    _context.Update(systemMessages);
                    await _context.SaveChangesAsync();
                }
                catch (DbUpdateConcurrencyException)
                {
                    // If the template was removed meanwhile, the request returns 404. Otherwise
                    // the concurrency exception is rethrown unchanged.
                    if (!SystemMessagesExists(systemMessages.Id))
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
            return View(systemMessages);
        }

        private bool SystemMessagesExists(int id)
        {
            // Any runs an existence query and does not load the row.
            return _context.SystemMessages.Any(e => e.Id == id);
        }
    }
}
