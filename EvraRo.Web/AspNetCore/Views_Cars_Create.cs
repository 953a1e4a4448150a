/*
 * Renders the car-details and battery-order page for a Car model. ExecuteAsync first calls
 * Response.AddModelCookie with the model. It then registers a Title section built from the ViewBag
 * brand, model and year. Finally it writes the body markup in a fixed order: the car selectors,
 * the battery-type heading, the page links, the battery search box and the order buttons. Every
 * list and value comes from ViewBag entries that must be filled before the view runs.
 */
#pragma warning disable 1591
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #nullable restore
    #line 1 "C:\Users\devuser\source\repos\EvraRo\EvraRo.Web\Views\Cars\Create.cshtml"
    using WebApplication1.Infrastructure.Generate;
    
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"fb1a6faf263ecefdcbf081b473ea37c53f9c17be", @"/Views/Cars/Create.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"a19d197b090b42fe718c7db2a0cedcf1f3a7ed05", @"/Views/_ViewImports.cshtml")]
    public class Views_Cars_Create : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<EvraRo.DataLayer.Enteties.Car.Car>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The method contains no await, so the whole page is written synchronously; warning 1998
        /// is silenced around it for that reason.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n<!--SECOND FORM PART-->\r\n");
#nullable restore
#line 4 "C:\Users\devuser\source\repos\EvraRo\EvraRo.Web\Views\Cars\Create.cshtml"
  
    // Called once per render with the bound Car model, before any section or body markup is
    // written.
    Response.AddModelCookie(Model);

#line default
#line hidden
#nullable disable
            // The delegate runs only when the layout renders the Title section, so the ViewBag
            // values inside it are read at that moment, not at this line.
            DefineSection("Title", async() => {
                WriteLiteral("با ");
#nullable restore
#line 9 "C:\Users\devuser\source\repos\EvraRo\EvraRo.Web\Views\Cars\Create.cshtml"
        // Write HTML-encodes the value, so the brand, model and year text cannot add markup to the
        // title.
        Write(ViewBag.Brant);

#line default
#line hidden
#nullable disable
#nullable restore
#line 9 "C:\Users\devuser\source\repos\EvraRo\EvraRo.Web\Views\Cars\Create.cshtml"
                          Write(ViewBag.Model);

#line default
#line hidden
#nullable disable
#nullable restore
#line 9 "C:\Users\devuser\source\repos\EvraRo\EvraRo.Web\Views\Cars\Create.cshtml"
                                      Write(ViewBag.Year);

#line default
#line hidden
#nullable disable
                WriteLiteral(" باتری مورد نظر را سفارش دهید");
            }
            );
            // Every select opens with a placeholder option whose value is 0, then the items of its
            // ViewBag list, and posts under its field's name; the hidden pass field always carries 0.
            WriteLiteral(@"

<div class=""container text-center"" id=""finish-items"">
    <div class=""row"">
        <div class=""col"">
            <h4>تکمیل سفارش</h4>
        </div>
    </div>
    <form asp-controller=""Cars"" method=""post"">
        <input type=""hidden"" name=""pass"" value=""0"" />
        <div class=""row m-3 border-bottom"">
            <h5 class=""col"">کارت خودروی شما</h5>
        </div>
        <div class=""row m-3"">
            ");
            Write(Html.DropDownList("Brant.Country_FK", Items("کشور سازنده خودرو", ViewData["Countries"]), new { @class = "col m-1" }));
            WriteLiteral(@"
            ");
            Write(Html.DropDownList("Brant_FK", Items("برند خودرو", ViewData["Brants"]), new { @class = "col m-1" }));
            WriteLiteral(@"
            ");
            Write(Html.DropDownList("Model_FK", Items("مدل خودرو", ViewData["Models"]), new { @class = "col m-1" }));
            WriteLiteral(@"
            ");
            Write(Html.DropDownList("Year_Model", Items("سال تولید خودرو", ViewData["Years"]), new { @class = "col m-1" }));
            WriteLiteral(@"
        </div>
        <div class=""row m-3""
             >
 ");
            // These four selectors follow the same pattern as the row above, each filled from its
            // own ViewBag list with a 0-valued placeholder first.
            WriteLiteral(@"           <!--BUG:برای فیلد مدل بدنه باید زیر دسته باتری هم نمایش داده شود اما اگر از انجین ویو استفاده شود دچار دچار مشکل می شوم.-->
            ");
            Write(Html.DropDownList("Body_Type_FK", Items("نوع بدنه خودرو", ViewData["BodyTypes"]), new { @class = "col m-1" }));
            WriteLiteral(@"
            ");
            Write(Html.DropDownList("Transmission_Type_FK", Items("گیربکس خودرو", ViewData["TransmissioTypes"]), new { @class = "col m-1" }));
            WriteLiteral(@"
            ");
            Write(Html.DropDownList("CivilizationDegree_FK", Items("سطح خودرو", ViewData["CivilizationDegrees"]), new { @class = "col m-1" }));
            WriteLiteral(@"
            ");
            Write(Html.DropDownList("DriversState_FK", Items("راست و چپ بودن دستگاه راننده", ViewData["DriversStates"]), new { @class = "col m-1" }));
            WriteLiteral(@"
        </div>
        <div class=""row m-3 border-bottom"">
            <h5 class=""col"">مدل مورد نظر خود از باتری ");
#nullable restore
#line 54 "C:\Users\devuser\source\repos\EvraRo\EvraRo.Web\Views\Cars\Create.cshtml"
                                         // The battery type from ViewBag is encoded and placed
                                         // inside the heading, between the two fixed phrases
                                         // around it.
                                         Write(ViewBag.BatteryType);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"‌های موجود در صفحه ی محصولات دلخواه خود را انتخاب کنید</h5>
        </div><!--BUG:شماره صفحاتی که محصولاتی انتخاب شده اند بولد شوند-->
        <div class=""row m-3"">
            <div class=""col"">
                <nav aria-label=""Page navigation example"">
                    ");
#nullable restore
#line 58 "C:\Users\devuser\source\repos\EvraRo\EvraRo.Web\Views\Cars\Create.cshtml"
               // Both ViewBag values are cast straight to int, so a missing or non-integer
               // PageCount or Page throws at render time. PageLinks receives the URL helper, the
               // name Product, a fixed label text, the total page count and the current page.
               Write(Html.PageLinks(Url, "Product", "پیوند صفحه بندی", (int)ViewBag.PageCount, (int)ViewBag.Page));

#line default
#line hidden
#nullable disable
            // The search box sends its text under the name BatterySearch through the get form after
            // the order form, which it joins by its form attribute. Both order buttons are
            // plain submit buttons that call IsPassed on click and differ only in label and
            // styling.
            WriteLiteral(@"
                </nav>
            </div>
        </div>
        <div class=""row m-3"">
            <h6 class=""col"">یا مدل باتری مورد نظر خود را جستجو کنید</h6>
        </div>
        <div class=""row m-3"">
            <div class=""col-12 mb-4"">
                <input type=""search"" name=""BatterySearch"" form=""battery-search"" placeholder=""جستجوی مدل باتری"" />
                <button type=""submit"" form=""battery-search"">جستجو</button>
            </div>
        </div>
        <div class=""row m-3"">
            ");
            Write(Html.DropDownList("Battery_FK", Items("مدل باتری خودرو شما", ViewData["Batteries"]), new { @class = "col m-1" }));
            WriteLiteral(@"
        </div>
        <div class=""row m-3"">
            <button onclick=""IsPassed()"" type=""submit"" class=""col m-1 btn btn-outline-primary"">ثبت سفارش</button>
            <button onclick=""IsPassed()"" type=""submit"" class=""col m-1 btn btn-dark"">تکمیل سفارش و انتخاب اقلام جانبی</button>
        </div>
    </form>
    <form id=""battery-search"" action="""" method=""get""></form>
</div>


");
        }
        #pragma warning restore 1998
        public Microsoft.AspNetCore.Http.HttpResponse Response => Context.Response;
        /// <summary>
        /// The items of a select: its placeholder, valued 0, then the ViewBag list.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<SelectListItem> Items(string placeholder, object items) =>
            System.Linq.Enumerable.Prepend((System.Collections.Generic.IEnumerable<SelectListItem>)items, new SelectListItem(placeholder, "0"));
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<EvraRo.DataLayer.Enteties.Car.Car> Html { get; private set; }
    }
}
#pragma warning restore 1591
