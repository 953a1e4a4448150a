/*
 * Manages QR code records in the database through EF Core: listing, details, create, edit and
 * delete, plus a code allocator and a bulk Excel export. Every action works on the shared
 * MyCmsContext, and new numbers come from GenerateQR built over that same context. GetNewQR is the
 * allocator: it checks a candidate number against stored rows and decides whether to reuse it or
 * generate another. ExportExcell calls GetNewQR once per row and saves each new row before asking
 * for the next, so later calls see earlier codes as taken. Most actions catch any exception and
 * show its message in the view rather than letting it propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.EntityFrameworkCore;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.QRCode;
using EvraRo.Core.Generator;
using EvraRo.Core.Security;
using EvraRo.Core.Services.Interfaces;
using OfficeOpenXml;

namespace EvraRo.Web.Controllers
{
    /// <summary>
    /// Every action requires a signed-in user; the PermissionChecker attributes add per-action
    /// permission checks on top of that.
    /// </summary>
    [Authorize]
    public class QRCodesController : Controller
    {
        /// <summary>
        /// One context instance serves the whole request and is also handed to each GenerateQR
        /// created here, so generation and the existence checks query the same database.
        /// </summary>
        private readonly MyCmsContext _context;
        private IUserService _userService;
        public QRCodesController(MyCmsContext context, IUserService userService)
        {
            _context = context;
            _userService = userService;
        }

        // GET: QRCodes
        [PermissionChecker((int)Permission.QRمشاهده)]
        public async Task<IActionResult> Index()
        {
            try
            {
                // CustomerType is eager-loaded so the list view can show the related type without
                // further queries.
                var myCmsContext = _context.QRCode.Include(q => q.CustomerType);
                return View(await myCmsContext.ToListAsync());
            }
            catch (Exception ex)
            {
                // On failure the view is rendered with no model and only the exception text in
                // ViewBag.ErrorMessage.
                ViewBag.ErrorMessage = ex.Message;
                return View();
            }
           
        }

        [PermissionChecker((int)Permission.QRجزییات)]
        // GET: QRCodes/Details/5
        public async Task<IActionResult> Details(long? id)
        {
            try
            {
                if (id == null)
                {
                    return NotFound();
                }

                // Include loads the customer type with the record; a missing id or an unmatched
                // row both give 404.
                var qRCode = await _context.QRCode
                    .Include(q => q.CustomerType)
                    .FirstOrDefaultAsync(m => m.ID == id);
                if (qRCode == null)
                {
                    return NotFound();
                }

                return View(qRCode);
            }
            catch (Exception ex)
            {
                ViewBag.ErrorMessage = ex.Message;
                return View();
            }
        }

        [PermissionChecker((int)Permission.QRثبت)]
        // GET: QRCodes/Create
        public IActionResult Create()
        {
            try
            {
                // The dropdown's values are CustomerTypeId and its visible text is Title.
                ViewData["CustomerTypeId"] = new SelectList(_context.CustomerType, "CustomerTypeId", "Title");
                GenerateQR generator = new GenerateQR(_context);
                string newCode = generator.GenerateNumber2();
                // A freshly generated number is replaced until no stored QRCode row has the same
                // value, so the form is never prefilled with a code already in the table.
                if (_context.QRCode.Where(q => q.QR == decimal.Parse(newCode)).Any())
                {
                    while (_context.QRCode.Where(q => q.QR == decimal.Parse(newCode)).Any())
                    {
                        newCode = generator.GenerateNumber2();
                    }
                }
                // The form starts with the chosen code and Status false; the user only picks the
                // customer type.
                return View(new QRCode() { QR = Decimal.Parse(newCode), Status = false });
            }
            catch (Exception ex)
            {
                ViewBag.ErrorMessage = ex.Message;
                return View();
            }
        }

        // POST: QRCodes/Create
        // To protect from overposting attacks, enable the specific properties you want to bind to.
        // For more details, see http://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker((int)Permission.QRثبت)]
        public async Task<IActionResult> Create([Bind("ID,QR,Status,CustomerTypeId")] QRCode qRCode)
        {
            try
            {
                // UserId is not in the Bind list, so it cannot come from the form; it is taken
                // from the signed-in user before validation and saving.
                qRCode.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
                if (ModelState.IsValid)
                {    
                    _context.Add(qRCode);
                    await _context.SaveChangesAsync();
                    return RedirectToAction(nameof(Index));
                }

                // When validation fails the dropdown is rebuilt with the posted type preselected,
                // since ViewData does not survive the postback.
                ViewData["CustomerTypeId"] = new SelectList(_context.CustomerType, "CustomerTypeId", "Title", qRCode.CustomerTypeId);
                return View(qRCode);
            }
            catch (Exception ex)
            {
                ViewBag.ErrorMessage = ex.Message;
                return View();
            }
        }

        // GET: QRCodes/Edit/5
        [PermissionChecker((int)Permission.QRویرایش)]
        public async Task<IActionResult> Edit(long? id)
        {
            try
            {
                if (id == null)
                {
                    return NotFound();
                }

                // FindAsync looks the row up by primary key and does not load CustomerType, which
                // the edit form does not need.
                var qRCode = await _context.QRCode.FindAsync(id);
                if (qRCode == null)
                {
                    return NotFound();
                }
                ViewData["CustomerTypeId"] = new SelectList(_context.CustomerType, "CustomerTypeId", "Title", qRCode.CustomerTypeId);
                return View(qRCode);
            }
            catch (Exception ex)
            {
                ViewBag.ErrorMessage = ex.Message;
                return View();
            }
        }

        // POST: QRCodes/Edit/5
        // To protect from overposting attacks, enable the specific properties you want to bind to.
        // For more details, see http://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker((int)Permission.QRویرایش)]
        public async Task<IActionResult> Edit(long id, [Bind("ID,QR,Status,CustomerTypeId")] QRCode qRCode)
        {
            try
            {
                // The id in the route must match the ID posted in the form; a mismatch is treated
                // as not found.
                if (id != qRCode.ID)
                {
                    return NotFound();
                }

                qRCode.UserId = _userService.GetUserByUserName(User.Identity.Name).UserId;
                if (ModelState.IsValid)
                {
                    try
                    {
                        _context.Update(qRCode);
                        await _context.SaveChangesAsync();
                    }
                    catch (DbUpdateConcurrencyException)
                    {
                        // A concurrency failure on a row that no longer exists becomes 404; any
                        // other concurrency failure is rethrown and then caught by the outer
                        // handler, which shows its message.
                        if (!QRCodeExists(qRCode.ID))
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
                ViewData["CustomerTypeId"] = new SelectList(_context.CustomerType, "CustomerTypeId", "Title", qRCode.CustomerTypeId);
                return View(qRCode);

            }
            catch (Exception ex)
            {
                ViewBag.ErrorMessage = ex.Message;
                return View();
            }
        }

        [PermissionChecker((int)Permission.QRحذف)]
        // GET: QRCodes/Delete/5
        public async Task<IActionResult> Delete(long? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var qRCode = await _context.QRCode
                .Include(q => q.CustomerType)
                .FirstOrDefaultAsync(m => m.ID == id);
            if (qRCode == null)
            {
                return NotFound();
            }

            return View(qRCode);
        }

        // POST: QRCodes/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [PermissionChecker((int)Permission.QRحذف)]
        public async Task<IActionResult> DeleteConfirmed(long id)
        {
            // The POST removes by primary key; a row already gone returns 404 instead of failing
            // on Remove.
            var qRCode = await _context.QRCode.FindAsync(id);
            if (qRCode == null)
            {
                return NotFound();
            }
            _context.QRCode.Remove(qRCode);
            await _context.SaveChangesAsync();
            return RedirectToAction(nameof(Index));
        }
        /// <summary>
        /// Checks by primary key ID, used after a concurrency failure in Edit.
        /// </summary>
        private bool QRCodeExists(long id)
        {
            return _context.QRCode.Any(e => e.ID == id);
        }
        /// <summary>
        /// This overload looks up by the code value and returns the matching row or null, which
        /// GetNewQR needs in order to read its Status and CustomerTypeId.
        /// </summary>
        private QRCode QRCodeExists(decimal code)
        {
            return _context.QRCode.FirstOrDefault(c => c.QR == code);
        }

        [HttpPost]
        [Route("GetNewQR")]
        public string GetNewQR(string qr, int CustomerTypeId)
        {
            try
            {
                decimal qrCode;
                // A caller's code is accepted only if it is exactly five characters and parses as
                // a decimal; for example "123" or "abcde" fall through to a newly generated
                // number.
                if (qr==null || qr.Length!=5 || !decimal.TryParse(qr,out qrCode))
                {
                    GenerateQR generator = new GenerateQR(_context);
                    string newCode = generator.GenerateNumber2();

                    qrCode = decimal.Parse(newCode);
                }



                // A stored code with Status true is never handed out. A stored code with Status
                // false is returned as-is when its customer type matches the request, otherwise
                // the method calls itself with an empty string, which forces a fresh generated
                // number.
                if (_context.QRCode.Where(q => q.QR == qrCode).Any())
                {
                    var qrc = QRCodeExists(qrCode);
                    if (qrc.Status==true)
                    {
                        return GetNewQR("" , CustomerTypeId);
                    }
                    else
                    {
                        if (qrc.CustomerTypeId==CustomerTypeId)
                        {
                            return qrCode.ToString();
                        }
                        return GetNewQR("", CustomerTypeId);
                    }
                }
                // A code not in the table is left-padded with zeros to five characters; for
                // example 42 becomes "42", countNull is 3, and the result is "00042".
                qr = qrCode.ToString();
                int countNull;
                countNull = 5 - qr.Length;
                if (countNull>0)
                { 
                    for (int i = 0; i < countNull; i++)
                    {
                        qr = "0" + qr;
                    }
                }

                return qr;
            }
            catch (Exception ex)
            {
                // Errors are returned as the response text in place of a code, so callers receive
                // the message string.
                return ex.Message;
            }
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        [PermissionChecker((int)Permission.QRثبت)]
        [Route("ExportExcell")]
        public IActionResult ExportExcell(int countTxt,int customerTypeIdForlistQr)
        {
            try
            {
                byte[] fileContent;
                using (ExcelPackage excel = new ExcelPackage())
                {
                    // The sheet is set to right-to-left, and row 1 holds the three column headers,
                    // so data rows start at row 2.
                    var worksheet = excel.Workbook.Worksheets.Add("لیست کدهای QR");
                    worksheet.View.RightToLeft = true;
                    //Header of table  
                    worksheet.Cells[1, 1].Value = "ردیف";
                    worksheet.Cells[1, 2].Value = "کد 5 رقمی";
                    worksheet.Cells[1, 3].Value = "نوع مشتری";
                    worksheet.Cells[1, 1, 1, 3].Style.Font.Size = 12;
                    worksheet.Cells[1, 1, 1, 3].Style.Font.Bold = true;

                    // Looks up the type's title once for all rows; if no customer type matches,
                    // reading Title throws and the outer catch shows the message.
                    var customerType = _context.CustomerType.FirstOrDefault(m => m.CustomerTypeId == customerTypeIdForlistQr).Title;

                    List<QRCode> qrList = new List<QRCode>();
                    // Produces countTxt rows, and data row i is written to sheet row i + 1 below
                    // the header.
                    for (int i = 1; i <= countTxt; i++)
                    {

                        string qrCode = GetNewQR("", customerTypeIdForlistQr);
                        // GetNewQR can hand back an unused code of the same type more than once,
                        // so the batch list is also checked and the code is redrawn until it is
                        // not already in this export.
                        var exist = qrList.Any(q => q.QR == decimal.Parse(qrCode));
                        if (exist)
                        {
                            while (exist)
                            {
                                qrCode = GetNewQR("", customerTypeIdForlistQr);
                                exist = qrList.Any(q => q.QR == decimal.Parse(qrCode));
                            }
                        }
                        worksheet.Cells[i + 1, 1].Value = i.ToString();
                        // The code is written as a string, so leading zeros from the padding stay
                        // visible in the cell.
                        worksheet.Cells[i + 1, 2].Style.Numberformat.Format = "###;_-@_-";
                        worksheet.Cells[i + 1, 2].Value = qrCode;
                        worksheet.Cells[i + 1, 3].Value = customerType;
                            

                        // Each exported code is stored with Status false and the chosen customer
                        // type, the same state GetNewQR will reuse for that type.
                        var qr = new QRCode { CustomerTypeId = customerTypeIdForlistQr, QR = decimal.Parse(qrCode), Status = false };
                        qrList.Add(qr);
                        // Saved one by one, so the next GetNewQR sees this code as used.
                        _context.QRCode.Add(qr);
                        _context.SaveChanges();
                    }
                    


                    _context.SaveChanges();
                    fileContent = excel.GetAsByteArray();
                }

                // The file name carries the current tick count so repeated exports get different
                // names.
                return File(fileContent, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "ExcelQR_" + DateTime.Now.Ticks + ".xlsx");
            }
            catch (Exception ex)
            {
                // On failure the error is added to ModelState and the default view is returned in
                // place of a file.
                ModelState.AddModelError(string.Empty, ex.Message);
                return View();
            }
        }


    }
}
