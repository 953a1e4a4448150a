#pragma warning disable 1591
namespace AspNetCore
{
    #line hidden
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #nullable restore
    #line 1 "C:\Users\devuser\source\repos\EvraRo\EvraRo.Web\Views\_ViewImports.cshtml"
    using EvraRo.Web;
    
    #line default
    #line hidden
    #nullable disable
}
#pragma warning restore 1591
