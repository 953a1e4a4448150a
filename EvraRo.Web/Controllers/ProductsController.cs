/*
 * Serves the MVC pages and two JSON endpoints for managing products backed by the MyCmsContext
 * database context. Every action requires an authenticated user, and most are further gated by
 * PermissionChecker with its own numeric argument. Products are soft-deleted by setting IsDelete,
 * and only the listing and filter queries hide those rows. Car-type compatibility is stored as
 * separate CarTypeProduct link rows keyed by ProductId, so the create and edit flows first save
 * the product and then write its links. The company and car-type dropdowns that the create and
 * edit views need are rebuilt in ViewData on every path that renders those views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvraRo.Core.DTOs.Product;
using EvraRo.Core.Security;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Car;
using EvraRo.DataLayer.Enteties.CarTypeProduct;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.Web.Controllers
{
    [Authorize]
    public class ProductsController : Controller
    {
        /// <summary>
        /// Injected EF Core context; every action reads and writes through this single instance.
        /// </summary>
        private readonly MyCmsContext _context;
        /// <summary>
        /// Used only to resolve the signed-in user's UserId from User.Identity.Name.
        /// </summary>
        private IUserService _userService;
        public ProductsController(MyCmsContext context  , IUserService userService)
        {
            _context = context;
            _userService = userService;
        }

        // GET: Products
        [PermissionChecker(3)]
        public async Task<IActionResult> Index()
        {
            // Excludes soft-deleted products and eagerly loads Company so the list view can show
            // the company title without extra queries.
            var myCmsContext = _context.Product
                .Include(p => p.Company)
                .Where(p=>p.IsDelete==false);
            return View(await myCmsContext.ToListAsync());
        }

        // GET: Products/Details/5
        [PermissionChecker(6)]
        public async Task<IActionResult> Details(int? id)
        {
            // A missing id yields 404 rather than an exception.
            if (id == null)
            {
                return NotFound();
            }

            // This lookup does not filter on IsDelete, so a soft-deleted product is still viewable
            // by its id.
            var product = await _context.Product
                .Include(p => p.Company)
                .FirstOrDefaultAsync(m => m.ProductId == id);
            if (product == null)
            {
                return NotFound();
            }

            return View(product);
        }

        // GET: Products/Create
        [PermissionChecker(4)]
        public IActionResult Create()
        {
            // The main company list excludes CompanyType 2 and the warranty-company list excludes
            // CompanyType 1, so a company of any other type appears in both.
            ViewData["CompanyId"] = new SelectList(_context.Company.Where(g=>g.CompanyType!=2).ToList(), "CompanyId", "Title");
            ViewData["CompanyVarantyId"] = new SelectList(_context.Company.Where(g=>g.CompanyType!=1).ToList(), "CompanyId", "Title");
            // Bound from the CarType table for a multi-select, because CarTypeId on the view model
            // is a collection.
            ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title");
            return View();
        }

        // POST: Products/Create
        // To protect from overposting attacks, please enable the specific properties you want to bind to.
        // For more details, see http://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(4)]
        public async Task<IActionResult> Create(
            [Bind("ProductId,Title,Price,MinSellingPrice,MaxSellingPrice,Ampere,Description,CreateDate,CompanyId,CarTypeId,CompanyVarantyId,ProductType,DiscountOfProductForBuyer,DiscountOfProductForRecommender")]
            ProductViewModel product)
        {
            try
            {

                // The owner is set before validation so it is available when the form is
                // redisplayed; it comes from the logged-in user, not from the posted form.
                product.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
                if (ModelState.IsValid)
                {
                    // The buyer and recommender discounts must sum exactly to MaxSellingPrice;
                    // e.g. 3 + 2 with MaxSellingPrice 5 passes, but with 6 it throws, the catch
                    // below puts the message in ViewBag.ErrorMessage and the form is shown again.
                    if(product.DiscountOfProductForBuyer + product.DiscountOfProductForRecommender!=product.MaxSellingPrice)
                        throw new Exception("درصد تخفیف خریدار + درصد تخفیف معرف باید برابر حداکثر تخفیف محصول باشد");
                    // ProductType 0 from the form is stored as null; Edit and GetProductById map
                    // null back to 0, so the two conversions round-trip.
                    var prd=new EvraRo.DataLayer.Enteties.Product.Product()
                    {
                        Title = product.Title,
                        Price = product.Price,
                        Ampere = product.Ampere,
                        CompanyId = product.CompanyId,
                        CompanyVarantyId = product.CompanyVarantyId,
                        CreateDate = product.CreateDate,
                        Description = product.Description,
                        MaxSellingPrice = product.MaxSellingPrice,
                        MinSellingPrice = product.MinSellingPrice,
                        ProductType = product.ProductType==0?null:product.ProductType,
                        DiscountOfProductForBuyer = product.DiscountOfProductForBuyer,
                        DiscountOfProductForRecommender = product.DiscountOfProductForRecommender,
                        UserId = _userService.GetUserByUserName(User.Identity.Name).UserId
                    };
                    _context.Product.Add(prd);
                    // The product must be saved first so the database-generated ProductId is
                    // available for the link rows built next.
                    await _context.SaveChangesAsync();

                    var prdId = prd.ProductId;

                    var prdCtTypes = new List<CarTypeProduct>();
                    // With no car types selected, the product is saved with no CarTypeProduct
                    // rows.
                    if (product.CarTypeId != null)
                    {
                        foreach (var carId in product.CarTypeId)
                        {
                            var prdccTyp = new CarTypeProduct()
                            {
                                CarTypeId = carId,
                                ProductId = prdId,
                                DateTime = DateTime.Now,
                            };
                            prdCtTypes.Add(prdccTyp);
                        }

                        _context.CarTypeProduct.AddRange(prdCtTypes);

                        // A separate save, so if it fails the product row from the first save
                        // remains.
                        await _context.SaveChangesAsync();

                    }
                    return RedirectToAction(nameof(Index));
                }

                // Reached only when model validation fails; the finally block still fills the
                // dropdowns.
                return View(product);

            }
            catch (Exception ex)
            {
                ViewBag.ErrorMessage = ex.Message;
                return View(product);
            }
            finally
            {
                // The finally block runs on every exit, including the redirect, so the dropdowns
                // are always present when the view is redisplayed after a validation failure or an
                // exception.
                ViewData["CompanyId"] = new SelectList(_context.Company.Where(g=>g.CompanyType!=2).ToList(), "CompanyId", "Title");
                ViewData["CompanyVarantyId"] = new SelectList(_context.Company.Where(g=>g.CompanyType!=1).ToList(), "CompanyId", "Title");
                ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title");

            }




        }

        // GET: Products/Edit/5
        [PermissionChecker(5)]
        public async Task<IActionResult> Edit(int? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            // FindAsync does not load Company; only scalar fields are copied into the view model
            // below.
            var product = await _context.Product.FindAsync(id);
            if (product == null)
            {
                return NotFound();
            }

            ViewData["CompanyId"] = new SelectList(_context.Company.Where(g=>g.CompanyType!=2).ToList(), "CompanyId", "Title");
            ViewData["CompanyVarantyId"] = new SelectList(_context.Company.Where(g=>g.CompanyType!=1).ToList(), "CompanyId", "Title");
            ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title");

            var model = new ProductViewModel()
            {
                ProductId = product.ProductId,
                Title = product.Title,
                Price = product.Price,
                Ampere = product.Ampere,
                CompanyId = product.CompanyId,
                CompanyVarantyId = product.CompanyVarantyId,
                CreateDate = product.CreateDate,
                Description = product.Description,
                MaxSellingPrice = product.MaxSellingPrice,
                MinSellingPrice = product.MinSellingPrice,
                CarTypeId = _context.CarTypeProduct.Where(k=>k.ProductId==product.ProductId).Select(m=>m.CarTypeId).ToArray(),
                ProductType = product.ProductType==null?0:product.ProductType.Value,
                DiscountOfProductForRecommender = product.DiscountOfProductForRecommender,
                DiscountOfProductForBuyer = product.DiscountOfProductForBuyer

            };

            return View(model);
        }

        // POST: Products/Edit/5
        // To protect from overposting attacks, please enable the specific properties you want to bind to.
        // For more details, see http://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker(5)]
        public async Task<IActionResult> Edit(int id, [Bind("ProductId,Title,Price,MinSellingPrice,MaxSellingPrice,Ampere,Description,CreateDate,CompanyId,CarTypeId,CompanyVarantyId,ProductType,DiscountOfProductForBuyer,DiscountOfProductForRecommender")] ProductViewModel product)
        {
            // A mismatch between the route id and the posted ProductId is treated as not found.
            if (id != product.ProductId)
            {
                return NotFound();
            }
            // Ownership is overwritten with the editing user, so after an edit UserId reflects
            // whoever saved last.
            product.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
            if (ModelState.IsValid)
            {
                try
                {
                    try
                    {
                        if(product.DiscountOfProductForBuyer + product.DiscountOfProductForRecommender!=product.MaxSellingPrice)
                            throw new Exception("درصد تخفیف خریدار + درصد تخفیف معرف باید برابر حداکثر تخفیف محصول باشد");
                        // A new, unattached entity is built instead of modifying a loaded one, so
                        // Update marks every column as modified and all values come from the form.
                        var prd = new EvraRo.DataLayer.Enteties.Product.Product()
                        {
                            ProductId = product.ProductId,
                            Title = product.Title,
                            Price = product.Price,
                            Ampere = product.Ampere,
                            CompanyId = product.CompanyId,
                            CompanyVarantyId = product.CompanyVarantyId,
                            CreateDate = product.CreateDate,
                            Description = product.Description,
                            MaxSellingPrice = product.MaxSellingPrice,
                            MinSellingPrice = product.MinSellingPrice,
                            ProductType = product.ProductType==0?null:product.ProductType,
                            DiscountOfProductForBuyer = product.DiscountOfProductForBuyer,
                            DiscountOfProductForRecommender = product.DiscountOfProductForRecommender,
                            UserId = product.UserId,
                            IsDelete = _context.Product.Any(p => p.ProductId == product.ProductId && p.IsDelete)
                        };
                        _context.Update(prd);
                        await _context.SaveChangesAsync();

                        var prdId = prd.ProductId;

                        var prdCtTypes = new List<CarTypeProduct>();
                        // Car-type links are replaced wholesale: all existing rows for this
                        // product are removed and saved before the new selection is inserted.
                        var prdCarTypeProduct =_context.CarTypeProduct.Where(m=>m.ProductId== prd.ProductId).ToArray();

                        if (prdCarTypeProduct != null)
                        {
                            foreach (var productCarTypeItem in prdCarTypeProduct)
                            {
                                _context.Remove(productCarTypeItem);
                            }
                            await _context.SaveChangesAsync();
                        }

                        // If nothing is selected, the product ends up with no car-type links at
                        // all.
                        if (product.CarTypeId != null)
                        {
                            foreach (var carId in product.CarTypeId)
                            {
                                var prdccTyp = new CarTypeProduct()
                                {
                                    CarTypeId = carId,
                                    ProductId = prdId,
                                    DateTime = DateTime.Now,
                                };
                                prdCtTypes.Add(prdccTyp);
                            }

                            _context.CarTypeProduct.AddRange(prdCtTypes);

                            await _context.SaveChangesAsync();

                        }

                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        // On a concurrency conflict, a product that no longer exists gives 404;
                        // otherwise the exception is rethrown after the outer finally runs.
                        ViewBag.ErrorMessage = ex.Message;
                        ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title" , product.CarTypeId);
                        ViewData["CompanyId"] = new SelectList(_context.Company.Select(g=>g.CompanyType==2 || g.CompanyType==1), "CompanyId", "Title" ,product.CompanyId);
                        ViewData["CompanyVarantyId"] = new SelectList(_context.Company.Select(g=>g.CompanyType==2 || g.CompanyType==3), "CompanyVarantyId", "Title" ,product.CompanyVarantyId);
                        if (!ProductExists(product.ProductId))
                        {
                            return NotFound();
                        }

                        throw;
                    }
                    catch (Exception ex)
                    {
                        // Covers the discount-sum rule and other failures: the message is shown
                        // and the form redisplayed with the lists set in the finally block.
                        ViewBag.ErrorMessage = ex.Message;
                        return View(product);
                    }


                }
                finally
                {
                    // Runs even before the redirect and after a rethrow, replacing any lists set
                    // in the concurrency catch above.
                    ViewData["CompanyId"] = new SelectList(_context.Company.Where(g=>g.CompanyType!=2).ToList(), "CompanyId", "Title");
                    ViewData["CompanyVarantyId"] = new SelectList(_context.Company.Where(g=>g.CompanyType!=1).ToList(), "CompanyId", "Title");
                    ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title");
                }




                // Reached only after both saves succeed.
                return RedirectToAction(nameof(Index));
            }
            // Validation failed: the lists are rebuilt here because this path skips the
            // try/finally above.
            ViewData["CompanyId"] = new SelectList(_context.Company.Where(g=>g.CompanyType!=2).ToList(), "CompanyId", "Title");
            ViewData["CompanyVarantyId"] = new SelectList(_context.Company.Where(g=>g.CompanyType!=1).ToList(), "CompanyId", "Title");
            ViewData["CarTypeId"] = new SelectList(_context.CarType, "CarTypeId", "Title");
            return View(product);
        }

        // GET: Products/Delete/5
        [PermissionChecker(7)]
        public async Task<IActionResult> Delete(int? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            // As in Details, soft-deleted products are still found here.
            var product = await _context.Product
                .Include(p => p.Company)
                .FirstOrDefaultAsync(m => m.ProductId == id);
            if (product == null)
            {
                return NotFound();
            }

            return View(product);
        }

        // POST: Products/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [PermissionChecker(7)]
        public async Task<IActionResult> DeleteConfirmed(int id)
        {
            var product = await _context.Product.FindAsync(id);
            if (product == null)
            {
                return NotFound();
            }
            // Soft delete: the row and its CarTypeProduct links stay in the database; only Index
            // and FilterProducts hide it.
            product.IsDelete = true;
            _context.Update(product);
            await _context.SaveChangesAsync();
            return RedirectToAction(nameof(Index));
        }

        /// <summary>
        /// Used by the concurrency handler in Edit; it ignores IsDelete, so a soft-deleted product
        /// counts as existing.
        /// </summary>
        private bool ProductExists(int id)
        {
            return _context.Product.Any(e => e.ProductId == id);
        }


        /// <summary>
        /// Has an attribute route and no PermissionChecker, so any authenticated user can call it;
        /// it returns one product with its company, warranty company title and compatible car types
        /// as JSON.
        /// </summary>
        [HttpPost]
        [Route("GetProductById")]
        public JsonResult GetProductById(long? productId)
        {
            // A null id or an unknown product throws, so the caller gets an unhandled-exception
            // response rather than a JSON error.
            if (productId == null)
            {
                throw new Exception("لطفا کد مشتری را وارد نمایید");
            }

            var product = _context.Product.FirstOrDefault(c => c.ProductId == productId);
            if (product == null)
            {
                throw new Exception("محصول یافت نشد");
            }
            var comp = _context.Company.FirstOrDefault(comp => comp.CompanyId == product.CompanyId);
            // Resolved in two steps: link rows give the car-type ids, then the matching CarType
            // rows are loaded with one Contains query.
            var carsType = _context.CarTypeProduct.Where(ctype => ctype.ProductId == product.ProductId).ToList();

            var cartIDS = carsType.Select(x => x.CarTypeId).ToList();

            List<CarType> cars = _context.CarType.Where(x => cartIDS.Contains(x.CarTypeId)).ToList();


            product.Company = comp;
            #region Test

            // Each car type is copied into a fresh object with only these scalar fields, so no
            // navigation properties loaded by the context end up in the JSON.
            var carTypes = new List<CarType>();
            foreach (var carType in cars)
            {
                CarType carType1 = new CarType();
                carType1.Title = carType.Title;
                carType1.CarTypeId = carType.CarTypeId;
                carType1.CreateDate = carType.CreateDate;
                carType1.Description = carType.Description;
                carType1.FirstProperAmpere = carType.FirstProperAmpere;
                carType1.TwoProperAmpere = carType.TwoProperAmpere;
                carType1.ThereProperAmpere = carType.ThereProperAmpere;
                carType1.FoureProperAmpere = carType.FoureProperAmpere;
                carTypes.Add(carType1);
            }
            // Companies holds exactly one entry, which is null if the product's CompanyId matches
            // no company.
            var prd = new ProductAllInfoViewModel()
            {

                Ampere = product.Ampere,
                CarTypes = carTypes,
                Companies = new List<EvraRo.DataLayer.Enteties.Company.Company>() { comp },
                CreateDate = product.CreateDate,
                Description = product.Description,
                MaxSellingPrice = product.MaxSellingPrice,
                MinSellingPrice = product.MinSellingPrice,
                Price = product.Price,
                ProductId = product.ProductId,
                Title = product.Title,
                CompanyVarantyId = product.CompanyVarantyId,
                CompanyVarantyTitle = _context.Company.FirstOrDefault(k=>k.CompanyId==product.CompanyVarantyId)?.Title,
                ProductType = product.ProductType==null?0:product.ProductType.Value,
                DiscountOfProductForBuyer = product.DiscountOfProductForBuyer,
                DiscountOfProductForRecommender = product.DiscountOfProductForRecommender
            };

            #endregion
            return Json(prd);
        }


        /// <summary>
        /// Returns non-deleted products matching every supplied filter; empty or null arguments are
        /// skipped, so with none given all non-deleted products are returned.
        /// </summary>
        [HttpPost]
        [Route("FilterProducts")]
        public JsonResult FilterProducts(string title, int? ampere, string company)
        {
            try
            {
                var products = _context.Product.Include(i => i.Company).Where(i => i.IsDelete == false).AsQueryable();

                if (!string.IsNullOrEmpty(title))
                {
                    // Contains is a substring match, so a title filter of "A" matches any title
                    // containing that letter.
                    products = products.Where(item => item.Title.Contains(title));
                }
                if (ampere != null)
                {
                    // Ampere is matched as text, so ampere 60 looks for "60" and also matches a
                    // value such as "160".
                    products = products.Where(item => item.Ampere.Contains(ampere.ToString()));
                }
                if (!string.IsNullOrEmpty(company))
                {
                    products = products.Where(item => item.Company.Title.Contains(company));
                }
                // The query runs here, with Company included in each serialized product.
                return Json(products.ToList());
            }
            catch (Exception e)
            {
                // Any exception is swallowed and the action returns null instead of a JSON result.
                return null;
            }
        }
    }

}
