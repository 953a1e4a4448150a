/*
 * Renders a store's fund summary: one header with store-wide figures, then one card per operator
 * showing their balance, sales count, sales total, buyer discounts, credits created and credits
 * paid. The model is a list of per-operator records, and the header reads its figures from the
 * first record's StoreFundInfo; an empty list shows only a "nothing to show" notice. For each
 * operator the balance is computed inline, and its sign picks both the card colour and the
 * label. The injected permission service is queried once per card to decide whether a link to
 * that operator's orders is written.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_Fund_StoreUsers), @"mvc.1.0.view", @"/Views/Fund/StoreUsers.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Linq;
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
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"4cc9e3bf9986aea2de9e4139807cb1794b40a638", @"/Views/Fund/StoreUsers.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"a19d197b090b42fe718c7db2a0cedcf1f3a7ed05", @"/Views/_ViewImports.cshtml")]
    public class Views_Fund_StoreUsers : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<List<EvraRo.Core.Services.FundService.StoreUserInfo>>
    {
        public override async Task ExecuteAsync()
        {
            #line 3 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
  
    // Title and Layout are set before any markup is written, so the layout page can read them when
    // it wraps this body.
    ViewData["Title"] = "اپراتورهای فروشگاه";
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            WriteLiteral("\r\n\r\n");
            // Styles is a named section, so its content appears wherever the layout renders that
            // section, not at this point in the body. The rules only adjust the price block inside
            // the pricing_table_a cards below.
            DefineSection("Styles", async() => {
                WriteLiteral(@"
    <style>
        .pricing_table.pricing_table_a .pricing_table_price .currency {
            vertical-align: middle;
        }

        .pricing_table.pricing_table_a .pricing_table_price .period {
            padding: 4px;
            color: #ffffff;
            display: block;
            background: aliceblue;
            font-weight: 500;
            letter-spacing: 2px;
        }

        .pricing_table.pricing_table_a .pricing_table_price {
            font-size: 33px;
        }
    </style>
");
            }
            );
            if (!Model.Any())
            {
                WriteLiteral("    <div class=\"uk-alert uk-alert-danger\">موردی برای نمایش وجود ندارد</div>\r\n");
                return;
            }
            WriteLiteral(@"

<div>
    <div class=""md-card"">
        <div class=""md-card-content "">
            <div class=""uk-grid uk-grid-divider"" data-uk-grid-margin="""">
                <div class=""uk-width-medium-1-4"">
                    فروشگاه:
                    <br />
                    <strong>");
#line 39 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                       // Every store-level value in the header comes from the first element only,
                       // so each record is expected to carry the same StoreFundInfo.
                       Write(Model.FirstOrDefault().StoreFundInfo.storeTitle);

#line default
#line hidden
                WriteLiteral("</strong>\r\n                </div>\r\n                <div class=\"uk-width-medium-1-4\">\r\n                    مجموع فروش فروشگاه:\r\n                    <br />\r\n                    <strong>");
#line 44 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                       // The format adds group separators and keeps up to 16 decimal places,
                       // dropping trailing zeros. For example, 1234567.50 is shown as 1,234,567.5,
                       // and 0 is shown as 0. The separator characters follow the current culture.
                       Write(Model.FirstOrDefault().StoreFundInfo.OrderSum.ToString("#,##0.################"));

#line default
#line hidden
                WriteLiteral("</strong>\r\n                </div>\r\n                <div class=\"uk-width-medium-1-4\">\r\n                    اعتبارات ایجاد شده فروشگاه:\r\n                    <br />\r\n                    <strong>");
#line 49 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                       Write(Model.FirstOrDefault().StoreFundInfo.DiscountRecommender.ToString("#,##0.################"));

#line default
#line hidden
                WriteLiteral(@"</strong>
                </div>
                <div class=""uk-width-medium-1-4"">
                    اعتبارات پرداخت شده ی فروشگاه:
                    <br />
                    <strong>
");
#line 53 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                         // A null EtebarKasrShode is shown as 0 rather than as blank text.
                         var storePaidCredit = Model.FirstOrDefault().StoreFundInfo.EtebarKasrShode.HasValue ? Model.FirstOrDefault().StoreFundInfo.EtebarKasrShode.Value : decimal.Zero;

#line default
#line hidden
                WriteLiteral("                        ");
#line 54 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                   Write(storePaidCredit.ToString("#,##0.################"));

#line default
#line hidden
                WriteLiteral(@"
                    </strong>
                </div>
            </div>
        </div>
    </div>
    <div class=""md-card0"" style=""margin-top:20px"">
        <div class=""pricing_table pricing_table_a uk-grid uk-grid-small uk-grid-width-medium-1-2 uk-grid-width-large-1-4 uk-margin-large-bottom"" data-uk-grid-margin data-uk-grid-match=""{target:'.md-card-content'}"">

");
#line 59 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
               

                // This is declared outside the loop but reassigned at the top of every iteration,
                // so no value carries over from one operator to the next.
                decimal balance;


#line default
#line hidden
#line 60 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                foreach (var item in Model)
                {

                    // This per-operator paid credit uses the same null-to-zero rule as the header
                    // and only feeds the last feature line of the card.
                    var paidCredit = item.EtebarKasrShode.HasValue ? item.EtebarKasrShode.Value : decimal.Zero;

                    // The balance is credits created minus credits paid, and a null paid amount
                    // counts as nothing paid. For example, with DiscountRecommender 500,000 and
                    // EtebarKasrShode 200,000 the balance is 300,000, a creditor balance. With
                    // 700,000 paid it is -200,000, a debtor balance. With null paid it is 500,000.
                    balance = item.EtebarKasrShode.HasValue ? item.DiscountRecommender - item.EtebarKasrShode.Value : item.DiscountRecommender;

                    // These defaults (grey, and the label for zero) stand only when the balance is
                    // exactly zero; the two checks below replace them.
                    string color = "md-bg-grey-500";
                    string dept = "صفر";

                    // The two branches exclude each other, so at most one overrides the defaults.
                    // A negative balance gives a red card labelled debtor, and a positive balance
                    // gives a blue card labelled creditor.
                    if (balance < decimal.Zero)
                    {
                        color = "md-bg-red-500";
                        dept = "بدهکار";
                    }
                    if (balance > decimal.Zero)
                    {
                        color = "md-bg-blue-500";
                        dept = "بستانکار";
                    }

#line default
#line hidden
                WriteLiteral("                <div>\r\n                    <div class=\"md-card\">\r\n                        <div class=\"md-card-content padding-reset\">\r\n                            <div");
                // Builds the class attribute from the fixed class name, the chosen colour class
                // and the white-text class, each separated by a space.
                BeginWriteAttribute("class", " class=\"", 3326, "\"", 3372, 3);
                WriteAttributeValue("", 3334, "pricing_table_plan", 3334, 18, true);
                // Marked as not literal, so the colour string is HTML-encoded when written; the
                // fixed parts are written as they are.
                WriteAttributeValue(" ", 3352, color, 3353, 4, false);
                WriteAttributeValue(" ", 3357, "md-color-white", 3358, 15, true);
                EndWriteAttribute();
                WriteLiteral(">");
#line 90 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                                                                                                               // Name and Family are written HTML-encoded,
                                                                                                               // separated by a single space.
                                                                                                               Write(item.Name);

#line default
#line hidden
                WriteLiteral(" ");
#line 90 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                                                                                                                      Write(item.Family);

#line default
#line hidden
                WriteLiteral(@"</div>
                            <div class=""pricing_table_price"">
                                <span style=""direction:ltr""><span>");
#line 92 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                                                              // The surrounding left-to-right span keeps the minus
                                                              // sign of a debtor balance in place inside the
                                                              // right-to-left page.
                                                              Write(balance.ToString("#,##0.################"));

#line default
#line hidden
                WriteLiteral("</span></span><span class=\"currency\">ریال</span>\r\n                                <span");
                // The status label reuses the same colour class as the card header, so its
                // background matches the balance sign.
                BeginWriteAttribute("class", " class=\"", 3662, "\"", 3681, 2);
                WriteAttributeValue("", 3670, "period", 3670, 6, true);
                WriteAttributeValue(" ", 3676, color, 3677, 4, false);
                EndWriteAttribute();
                WriteLiteral(">");
#line 93 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                                                             // Writes the zero, debtor or creditor label chosen
                                                             // above.
                                                             Write(dept);

#line default
#line hidden
                WriteLiteral("</span>\r\n                            </div>\r\n                            <div class=\"pricing_table_price\">\r\n                                ");
#line 96 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                           // BuyerCount is written unformatted and is labelled as the number of
                           // sales.
                           Write(item.BuyerCount);

#line default
#line hidden
                WriteLiteral(@"<span class=""currency"">تعداد فروش</span>
                            </div>
                            <ul class=""pricing_table_features"">
                                <li><strong>");
#line 98 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                                    Write(item.OrderSum.ToString("#,##0.################"));

#line default
#line hidden
                WriteLiteral("</strong> مجموع فروش</li>\r\n                                <li><strong>");
#line 99 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                                    Write(item.DiscountBuyer.ToString("#,##0.################"));

#line default
#line hidden
                WriteLiteral("</strong> تخفیف خریداران</li>\r\n                                <li><strong>");
#line 100 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                                    Write(item.DiscountRecommender.ToString("#,##0.################"));

#line default
#line hidden
                WriteLiteral("</strong> اعتبارایجاد شده</li>\r\n                                <li><strong>");
#line 101 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                                    Write(paidCredit.ToString("#,##0.################"));

#line default
#line hidden
                WriteLiteral("</strong> پرداخت اعتبارات</li>\r\n                            </ul>\r\n");
#line 103 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                               
                                // Checks permission code 90 against the signed-in user's name for
                                // every card; only when it returns true is the orders button
                                // written for this operator.
                                if (permitions.CheckPermission(90, User.Identity.Name))
                                {

#line default
#line hidden
                WriteLiteral("                                <div class=\"pricing_table_select\">\r\n                                    <a");
                BeginWriteAttribute("href", " href=\"", 4753, "\"", 4799, 2);
                // The link carries the operator's UserId as the id query value; that value is
                // HTML-encoded into the attribute.
                WriteAttributeValue("", 4760, "/Fund/GetOrderByUserId/?id=", 4760, 27, true);
                WriteAttributeValue("", 4787, item.UserId, 4787, 12, false);
                EndWriteAttribute();
                WriteLiteral(" class=\"md-btn md-btn-small  md-btn-facebook\">فروش های کاربر</a>\r\n                                </div>\r\n");
#line 107 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                                }

#line default
#line hidden
                WriteLiteral("                        </div>\r\n                    </div>\r\n                </div>\r\n");
#line 110 "Z:\home\shop.example\www\Views\Fund\StoreUsers.cshtml"
                }

#line default
#line hidden
                // Closes the card grid and the outer container after the last operator.
                WriteLiteral("\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n\r\n");
            }
        /// <summary>
        /// The framework sets these injected properties on the page before ExecuteAsync runs.
        /// permitions is the only one this page uses, for the per-card link check.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public EvraRo.Core.Services.Interfaces.IPermissionService permitions { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<List<EvraRo.Core.Services.FundService.StoreUserInfo>> Html { get; private set; }
    }
#pragma warning restore 1591
}
