/*
 * Helpers of the compiled car-order view: keeping the page's model in a cookie, and the links to
 * each page of a paged list.
 */
using System.Text;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Newtonsoft.Json;

namespace WebApplication1.Infrastructure.Generate
{
    public static class GenerateExtensions
    {
        /// <summary>
        /// Stores the model as JSON in a cookie with a new random name and returns that name.
        /// </summary>
        public static string AddModelCookie(this HttpResponse response, object model)
        {
            string name = System.Guid.NewGuid().ToString("N");
            response.Cookies.Append(name, JsonConvert.SerializeObject(model, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
            return name;
        }

        /// <summary>
        /// One link a page to the action, with the current page marked active.
        /// </summary>
        public static IHtmlContent PageLinks(this IHtmlHelper html, IUrlHelper url, string action, string title, int pageCount, int page)
        {
            var links = new StringBuilder($"<ul class=\"pagination\" aria-label=\"{html.Encode(title)}\">");
            for (int i = 1; i <= pageCount; i++)
            {
                links.Append($"<li class=\"page-item{(i == page ? " active" : "")}\"><a class=\"page-link\" href=\"{html.Encode(url.Action(action, new { page = i }))}\">{i}</a></li>");
            }
            return new HtmlString(links.Append("</ul>").ToString());
        }
    }
}
