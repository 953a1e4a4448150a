/*
 * Serves the car pages and JSON endpoints: a filtered, sorted and paged grid, details, create
 * (form and AJAX), edit, soft delete, and lookups of car types and of one customer's cars. Every
 * action reads and writes through the injected MyCmsContext. IUserService supplies the signed-in
 * user's id, which is stamped on created and edited cars, and ICarService turns a plate's numeric
 * middle segment into its display character. Deletion only sets IsDelete, and the grid and the
 * customer lookup exclude such rows. Form actions that fail validation rebuild the car-type and
 * customer dropdowns before showing the view again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvraRo.Core.Security;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Car;
using EvraRo.DataLayer.Enteties.Customer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using RouteAttribute = Microsoft.AspNetCore.Mvc.RouteAttribute;

namespace EvraRo.Web.Controllers
{
    /// <summary>
    /// Applies to every action, and the PermissionChecker attributes add per-action checks on top;
    /// GetCarsByCustomerId and ListAllCarsWithAjax carry none, so any signed-in user can call them.
    /// </summary>
    [Authorize]
    public class CarsController : Controller
    {
        /// <summary>
        /// Used directly for all queries and saves; the two services are consulted only for the
        /// current user's id and the plate character lookup.
        /// </summary>
        private readonly MyCmsContext _context;
        private IUserService _userService;
        private ICarService _carService;
        public CarsController(MyCmsContext context,IUserService userService, ICarService carService)
        {
            _context = context;
            _userService = userService;
            _carService = carService;
        }
        // GET: Cars
        [PermissionChecker(CarPermission.CarsIndex)]
        public IActionResult Index()
        {
            // Keyed by CarTypeId, the same numeric id that FillGrid's cartypes filter compares
            // against.
            ViewBag.carTypes = new SelectList(_context.CarType, "CarTypeId", "Title");
            return View();
        }

        [HttpPost]
        [Route("CarsFillGrid")]
        [PermissionChecker(CarPermission.CarsIndex)]
        public JsonResult FillGrid(int jtStartIndex = 0, int jtPageSize = 10, string jtSorting = null, string fullname = null, string cartypes = null)
        {
            try
            {
                // Builds a query, not a list: the filters and ordering below are composed onto it
                // and run as one database query at ToList. Soft-deleted cars are excluded here.
                var cars = _context.Car.Include(c => c.CarType).Include(c => c.Customer).Where(c=>c.IsDelete==false).Select(cp => new carViewModelGrid
                {
                    CarId = cp.CarId,
                    Color = cp.Color,
                    Plek = cp.Plek,
                    CarYear = cp.CarYear,
                    CreateDate = cp.CreateDate.ToString(),
                    Description = cp.Description,
                    Customer = cp.Customer,
                    CarType = cp.CarType
                    
                });
                // cartypes arrives as text and is parsed to an int; a value that is not a number
                // raises an exception, and the catch turns it into an error result.
                if (cartypes != null)
                {
                    cars = cars.Where(c => c.CarType.CarTypeId == int.Parse(cartypes));
                }
                if (fullname != null)
                {
                    // Matches the text as a substring of either the customer's name or family, so
                    // one search term covers both fields.
                    cars = cars.Where(c => c.Customer.Name.Contains(fullname) || c.Customer.Family.Contains(fullname));
                }
                // Default order is newest first, and it stays when jtSorting is null or contains
                // neither ASC nor DESC.
                var sortedCars = cars.OrderByDescending(m => m.CreateDate);
                if (jtSorting != null)
                {
                    if (jtSorting.Contains("ASC"))
                    {
                        // jtSorting carries a property name and a direction, e.g. "Color ASC";
                        // removing " ASC" leaves "Color", which EF.Property uses as the member of
                        // carViewModelGrid to sort on.
                        sortedCars = cars.OrderBy(s => EF.Property<object>(s, jtSorting.Replace(" ASC", "")));
                    }
                    else if (jtSorting.Contains("DESC"))
                    {
                        sortedCars = cars.OrderByDescending(s => EF.Property<object>(s, jtSorting.Replace(" DESC", "")));
                    }
                }
                // Paging applies after sorting, so jtStartIndex 20 with jtPageSize 10 returns the
                // 21st to 30th car in sort order.
                var records = sortedCars.Skip(jtStartIndex).Take(jtPageSize).ToList();
                // Plates are reformatted only after ToList, because convertPelak is an ordinary
                // method that calls the car service, so it runs on the loaded rows in memory.
                foreach (var i in records)
                {
                    i.Plek = convertPelak(i.Plek);
                }
                // TotalRecordCount counts the filtered query without Skip and Take, giving the
                // full match count for paging; it runs as a second query.
                return Json(new
                {
                    Result = "OK",
                    Records = records,
                    TotalRecordCount = cars.Count()
                });
            }
            catch (Exception ex)
            {
                // Any failure while building or running the query comes back as an error result
                // carrying the exception message, not as an HTTP error status.
                return Json(new
                {
                    Result = "خطا",
                    Message = ex.Message
                });
            }
        }

        /// <summary>
        /// Expects a stored plate such as "12.5.345678", with segments split by dots. It returns
        /// the first segment, then the character ICarService maps from the numeric second segment,
        /// then the last six characters of the whole string: here "12" + GetPelakChar(5) +
        /// "345678". A plate with no dot is returned unchanged, and a non-integer second segment
        /// gives an empty string. A dotted plate shorter than six characters makes Substring throw.
        /// </summary>
        public string convertPelak(string item)
        {
            string pelak = "";
            if (item.Contains("."))
            {
                string pelakChar = item.Split(".")[1];
                int num;
                if (int.TryParse(pelakChar, out num))
                {
                    pelak += item.Split(".")[0] + _carService.GetPelakChar(num) + item.Substring((item.Length - 6), 6);
                }
            }
            else
            {
                pelak += item;
            }
            return pelak;
        }

        // GET: Cars/Details/5
        [PermissionChecker(CarPermission.PreviewCar)]
        public async Task<IActionResult> Details(int? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            // Both includes are loaded so the view can show the type and the customer; the lookup
            // does not check IsDelete, so a soft-deleted car still opens here.
            var car = await _context.Car.Include(c => c.CarType).Include(c => c.Customer)
                .FirstOrDefaultAsync(m => m.CarId == id);
            if (car == null)
            {
                return NotFound();
            }

            return View(car);
        }

        // GET: Cars/Create
        [PermissionChecker(CarPermission.AddCar)]
        public IActionResult Create()
        {
            ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title");
            // Each customer option shows name, family and mobile, skipping an empty name or family
            // along with its trailing space: a blank name, family "F" and mobile "0912" give "F
            // 0912".
            ViewData["CustomerId"] = new SelectList(_context.Customer.Select(s => new {

                CustomerId =s.CustomerId,
                FullName =(!string.IsNullOrEmpty(s.Name) ? s.Name + " " : "") + (!string.IsNullOrEmpty(s.Family) ? s.Family + " " : "") + (s.Mobile),
                NationalCode = s.NationalCode

                 }), "CustomerId", "FullName", "NationalCode");
            return View();
        }

        // POST: Cars/Create
        // To protect from overposting attacks, enable the specific properties you want to bind to.
        // For more details, see http://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(CarPermission.AddCar)]
        public async Task<IActionResult> Create([Bind("CarId,Plek,Color,CarYear,Description,CreateDate,CustomerId,CarTypeId")] Car car)
        {
            // Set before validation so the saved car carries the signed-in user's id; UserId is
            // not in the Bind list, so the client cannot supply it.
            car.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
            if (ModelState.IsValid)
            {
                _context.Add(car);
                await _context.SaveChangesAsync();
                return RedirectToAction(nameof(Index));
            }

            // On invalid input the dropdowns are rebuilt with the posted car type preselected,
            // because ViewData set in the GET request does not carry over.
            ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title", car.CarTypeId);
            ViewData["CustomerId"] = new SelectList(_context.Customer.Select(s => new
            {

                CustomerId = s.CustomerId,
                FullName = (!string.IsNullOrEmpty(s.Name) ? s.Name + " " : "") + (!string.IsNullOrEmpty(s.Family) ? s.Family + " " : "") + (s.Mobile),
                NationalCode = s.NationalCode

            }), "CustomerId", "FullName", "NationalCode");
            return View(car);
        }

        /// <summary>
        /// Differs from Create by answering with JSON and by leaving CarId out of the Bind list, so
        /// a posted CarId is not bound.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(CarPermission.AddCar)]
        public IActionResult CreateWithAjax([Bind("Plek,Color,CarYear,Description,CreateDate,CustomerId,CarTypeId")] Car car)
        {
            try
            {
                car.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
                if (ModelState.IsValid)
                {
                    _context.Add(car);
                    _context.SaveChanges();
                    return Json(new
                    {
                        status = "success"
                    });
                }

                // An invalid model is turned into an exception so it shares the catch path, which
                // returns status "error" with that message.
                throw new Exception("لطفا مقادیر را با دقت پر نمایید");
            }
            catch (Exception ex)
            {
                ViewBag.CarErrorMessage = ex.Message;
                ViewData["CustomerId"] = new SelectList(_context.Customer.Select(s => new
                {

                    CustomerId = s.CustomerId,
                    FullName = (!string.IsNullOrEmpty(s.Name) ? s.Name + " " : "") + (!string.IsNullOrEmpty(s.Family) ? s.Family + " " : "") + (s.Mobile),
                    NationalCode = s.NationalCode

                }), "CustomerId", "FullName", "NationalCode");
                ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title", car.CarTypeId);
                return Json(new
                {
                    status = "error",
                    message = ex.Message
                });
            }
        }

        /// <summary>
        /// Returns car types as id and text pairs by serializing a SelectList to JSON.
        /// </summary>
        public JsonResult ListAllCarsWithAjax() 
        {
            try
            {
                var result = _context.CarType.Select(s => new
                {
                    id = s.CarTypeId,
                    FullName = s.Title

                });
                return Json(new SelectList(result, "id", "FullName"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        // GET: Cars/Edit/5
        [PermissionChecker(CarPermission.EditCar)]
        public async Task<IActionResult> Edit(int? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            // FindAsync loads only the car row, without its type or customer, because the form
            // needs only their ids.
            var car = await _context.Car.FindAsync(id);
            if (car == null)
            {
                return NotFound();
            }
            ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title", car.CarTypeId);
            ViewData["CustomerId"] = new SelectList(_context.Customer.Select(s => new
            {

                CustomerId = s.CustomerId,
                FullName = (!string.IsNullOrEmpty(s.Name) ? s.Name + " " : "") + (!string.IsNullOrEmpty(s.Family) ? s.Family + " " : "") + (s.Mobile),
                NationalCode = s.NationalCode

            }), "CustomerId", "FullName", "NationalCode");
            return View(car);
        }

        // POST: Cars/Edit/5
        // To protect from overposting attacks, enable the specific properties you want to bind to.
        // For more details, see http://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(CarPermission.EditCar)]
        public async Task<IActionResult> Edit(int id, [Bind("CarId,Plek,Color,CarYear,Description,CreateDate,CustomerId,CarTypeId")] Car car)
        {
            // Overwritten on every edit, so after an edit UserId holds the editing user rather
            // than the creator.
            car.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
            // The route id and the posted CarId must match; otherwise the request gets NotFound
            // before anything is saved.
            if (id != car.CarId)
            {
                return NotFound();
            }

            if (ModelState.IsValid)
            {
                try
                {
                    // Update attaches the bound car and marks all its properties modified, so the
                    // row is overwritten as a whole rather than merged.
                    _context.Update(car);
                    await _context.SaveChangesAsync();
                }
                catch (DbUpdateConcurrencyException)
                {
                    // A concurrency failure means no row was updated; if the car no longer exists
                    // the result is NotFound, otherwise the exception is rethrown.
                    if (!CarExists(car.CarId))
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
            ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title", car.CarTypeId);
            ViewData["CustomerId"] = new SelectList(_context.Customer.Select(s => new
            {

                CustomerId = s.CustomerId,
                FullName = (!string.IsNullOrEmpty(s.Name) ? s.Name + " " : "") + (!string.IsNullOrEmpty(s.Family) ? s.Family + " " : "") + (s.Mobile),
                NationalCode = s.NationalCode

            }), "CustomerId", "FullName", "NationalCode");
            return View(car);
        }

        // GET: Cars/Delete/5
        [PermissionChecker(CarPermission.DeleteCar)]
        public async Task<IActionResult> Delete(int? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var car = await _context.Car.Include(c => c.CarType).Include(c => c.Customer)
                .FirstOrDefaultAsync(m => m.CarId == id);
            if (car == null)
            {
                return NotFound();
            }

            return View(car);
        }

        // POST: Cars/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [PermissionChecker(CarPermission.DeleteCar)]
        public async Task<IActionResult> DeleteConfirmed(int id)
        {
            var car = await _context.Car.FindAsync(id);
            if (car == null)
            {
                return NotFound();
            }
            // Soft delete: the row stays in the table and is hidden only from the grid and the
            // customer lookup, which filter on IsDelete.
            car.IsDelete = true;
            _context.Update(car);
            await _context.SaveChangesAsync();
            return RedirectToAction(nameof(Index));
        }

        private bool CarExists(int id)
        {
            // Queries the database rather than tracked entities, so soft-deleted cars still count
            // as existing.
            return _context.Car.Any(e => e.CarId == id);
        }

        [HttpPost]
        [Route("GetCarsByCustomerId")]
        public JsonResult GetCarsByCustomerId(long? customerId)
        {
            // A missing customerId throws instead of returning JSON, so the caller receives a
            // server error rather than an empty list.
            if (customerId == null)
            {
                throw new Exception("لطفا کد مشتری را وارد نمایید");
            }

            List<Car> cars = _context.Car.Where(m => m.CustomerId == customerId && m.IsDelete==false).ToList();
            if (cars != null)
            {
                foreach (var item in cars)
                {
                    // Each car's type is fetched with its own query, one per car, instead of
                    // through an Include.
                    item.CarType = _context.CarType.FirstOrDefault(m => m.CarTypeId == item.CarTypeId);
                    string pelak = "";
                    // Same plate format as convertPelak but with hyphens around the mapped
                    // character, so "12.5.345678" becomes "12-" + GetPelakChar(5) + "-345678"; a
                    // non-integer middle segment gives an empty plate.
                    if (item.Plek.Contains("."))
                    {
                        var pelakChar = item.Plek.Split(".")[1];
                        int num;
                        if (int.TryParse(pelakChar, out num))
                        {
                            pelak = item.Plek.Split(".")[0] + "-" + _carService.GetPelakChar(num)  + "-" + item.Plek.Substring((item.Plek.Length - 6),6);
                        }
                    }
                    else
                    {
                        pelak = item.Plek;
                    }
                    // The reformatted plate changes a tracked entity, but nothing is saved here,
                    // so it only affects the JSON returned.
                    item.Plek = pelak;
                };
                return Json(cars);
            }
            
                throw new Exception("خودرویی یافت نشد");
            
        }

        /// <summary>
        /// Flat row type for FillGrid. CreateDate is a string formatted in the query, and the full
        /// Customer and CarType objects are serialized into each record.
        /// </summary>
        public class carViewModelGrid
        {
            public int CarId { get; set; }

            public string Color { get; set; }

            public string Plek { get; set; }

            public string CarYear { get; set; }

            public string CreateDate { get; set; }

            public string? Description { get; set; }

            public CarType? CarType { get; set; }

            public Customer Customer { get; set; }
        }
    }
}
