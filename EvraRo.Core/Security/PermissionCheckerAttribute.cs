/*
 * MVC authorization filter driven by an attribute. On each request it resolves IPermissionService
 * from the request's services and lets the action run only when the signed-in user's name passes
 * CheckPermission for the permission id given in the attribute. Anonymous users and failed checks
 * are redirected to /Login.
 */
using EvraRo.Core.Services.Interfaces;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace EvraRo.Core.Security
{
    public class PermissionCheckerAttribute : Microsoft.AspNetCore.Authorization.AuthorizeAttribute,IAuthorizationFilter
    {
        private IPermissionService _permissionService;
        private int _permissionId;
        public PermissionCheckerAttribute(int permissionId)
        {
            _permissionId = permissionId;
        }

        public void OnAuthorization(AuthorizationFilterContext context)
        {
            // The service is resolved per request because attribute instances are built without
            // constructor injection.
            _permissionService = (IPermissionService)context.HttpContext.RequestServices.GetService(typeof(IPermissionService));
            if (context.HttpContext.User.Identity.IsAuthenticated)
            {
                string userName = context.HttpContext.User.Identity.Name;
                if (!_permissionService.CheckPermission(_permissionId, userName))
                {
                    // A failed check appends the requested path after "?", for example
                    // "/Login?/Admin/Users".
                    context.Result = new RedirectResult("/Login?" + context.HttpContext.Request.Path);
                }
            }
            else
            {
                context.Result = new RedirectResult("/Login");
            }
        }
    }
}
