/*
 * Renders a static contact page inside the default layout, showing the heading, the store address
 * and a phone number as fixed markup. It uses no model data. A Scripts section moves the menu's
 * active highlight to the contact entry.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_General_ContactUs), @"mvc.1.0.view", @"/Views/General/ContactUs.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "Z:\home\shop.example\www\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc;

    #line default
    #line hidden
    #line 2 "Z:\home\shop.example\www\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"cf3a14f62a419621dbee82408155d982feee4ea6", @"/Views/General/ContactUs.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"a19d197b090b42fe718c7db2a0cedcf1f3a7ed05", @"/Views/_ViewImports.cshtml")]
    public class Views_General_ContactUs : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 2 "Z:\home\shop.example\www\Views\General\ContactUs.cshtml"
  
    ViewData["Title"] = "تماس باما";
    // Uses the default layout rather than the one the operator pages use.
    Layout = "~/Views/Shared/_LayoutDefault.cshtml";

#line default
#line hidden
            WriteLiteral(@"
<div class=""container"" style=""text-align:right;"">
    <div class=""card p-4 mt-5"">
        <h1 class=""mt-5"">راه های تماس با ما</h1>
        <p class=""lead"">آدرس فروشگاه شماره 1: شهر نمونه - خیابان نمونه - پلاک 1 - فروشگاه نمونه </p>
        <p class=""lead"">تلفن : 02100000000</p>

    </div>

</div>

");
            // Runs in the browser once the layout writes the Scripts section. It removes uk-active
            // from every item under #mainmenu and then adds it to .contactUs, so only the contact
            // menu entry stays highlighted. It needs jQuery loaded before this script.
            DefineSection("Scripts", async() => {
                WriteLiteral("\r\n    <script>\r\n        $(\"#mainmenu\").find(\"li\").removeClass(\"uk-active\");\r\n        $(\".contactUs\").addClass(\"uk-active\");\r\n\r\n    </script>\r\n");
            }
            );
        }
        /// <summary>
        /// These helper properties are injected by the framework before rendering; this page uses
        /// none of them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
