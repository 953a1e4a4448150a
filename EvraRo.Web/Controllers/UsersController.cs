/*
 * Serves the staff administration pages for users, roles and the signed-in user's own profile.
 * Each action asks the user, permission or store service for data. It puts that data and the
 * lookup lists its view needs into ViewData or ViewBag, then returns a view or redirects to the
 * user list. Saving a user or role takes two calls in a fixed order: the record is stored first,
 * then its roles or permissions are written against the id it received. Exceptions are caught and
 * their message shown on the same view instead of an error page. Finally blocks reload the lookup
 * lists; the view renders only after the action returns, so these values still reach it on every
 * path.
 */
using System;
using System.Collections.Generic;
using EvraRo.Core.DTOs;
using EvraRo.Core.Security;
using EvraRo.Core.Services;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.User;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewEngines;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.Web.Controllers
{
    /// <summary>
    /// Every action needs a signed-in user. Each action also carries a PermissionChecker number,
    /// and the GET and POST of one page share the same number.
    /// </summary>
    [Authorize]
    public class UsersController:Controller
    {
        private readonly MyCmsContext _context;
        private  IUserService _userService;
        private  IPermissionService _permissionService;
        private IStoreService _storeService;

        /// <summary>
        /// All four dependencies arrive through constructor injection and are only read afterwards.
        /// </summary>
        public UsersController(MyCmsContext context, IUserService userService,IPermissionService permissionService, IStoreService storeService)
        {
            _context = context;
            _userService = userService;
            _permissionService = permissionService;
            _storeService = storeService;
        }
        /// <summary>
        /// Holds the page of users built by Index. It is a plain property without BindProperty, so
        /// the request does not fill it.
        /// </summary>
        public UserForAdminViewModel UserForAdminViewModel { get; set; }
        [PermissionChecker(69)]
        public IActionResult Index(int pageId = 1, string filterUserName = "", string filterEmail = "")
        {
            try
            {
                // GetUsers takes the email filter before the user-name filter, the reverse of this
                // action's parameter order.
                UserForAdminViewModel = _userService.GetUsers(pageId, filterEmail, filterUserName);
                return View(UserForAdminViewModel);
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                // The failure path renders the view with a null Model, so the view must cope
                // without a user list.
                return View();
            }
           
        }
        
        
        #region Add User
        
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [PermissionChecker(70)]
        public IActionResult Create()
        {
            try
            {
                ViewData["Roles"] = _permissionService.GetRoles();
                // Each store appears in the drop-down with StoreId as the posted value and Title
                // as the visible text.
                ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
                return View();
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View();
            }
            finally
            {
               
                ViewData["Roles"] = _permissionService.GetRoles();
            }
        }
        
        [Microsoft.AspNetCore.Mvc.HttpPost]
        [PermissionChecker(70)]
        public IActionResult Create(CreateUserViewModel CreateUserViewModel, List<int> SelectedRoles)
        {
            try
            {
                // On invalid input the form is shown again with the values already entered. Roles
                // and stores are reloaded first because they were not posted back.
                if (ModelState.IsValid == false)
                {
                    ViewBag.ErrorMessage = "لطفا تمامی مقادیر را وارد نمایید";
                    ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
                    ViewData["Roles"] = _permissionService.GetRoles();
                    return View(CreateUserViewModel);
                }
                // A user cannot be created without at least one role; an empty selection returns
                // to the form with a message.
                if (SelectedRoles.Count == 0)
                {
                    ViewBag.ErrorMessage = "لطفا یک نقش برای کاربر انتخاب نمایید";
                    ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
                    ViewData["Roles"] = _permissionService.GetRoles();
                    return View(CreateUserViewModel);
                }
                // The expiry date is set to the server's current local time, whatever the form
                // sent.
                CreateUserViewModel.ExpireDate = DateTime.Now;
                // AddUserFromAdmin returns the new user's id, and AddRolesToUser needs it, so
                // these two calls must stay in this order.
                var userId= _userService.AddUserFromAdmin(CreateUserViewModel);
                _permissionService.AddRolesToUser(SelectedRoles, userId);
                // After success the browser is redirected to the user list, so a refresh does not
                // post the form again.
                return Redirect("/Users");
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View(CreateUserViewModel);
            }
            finally
            {
                ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
                ViewData["Roles"] = _permissionService.GetRoles();
            }
        }
        
        
        /// <summary>
        /// With BindProperty this property is filled from the form on POST requests as well as
        /// through the Create parameter of the same name.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.BindProperty]
        public CreateUserViewModel CreateUserViewModel { get;set; }
        #endregion
		
		       #region Edit User

        [Microsoft.AspNetCore.Mvc.HttpGet]
        [PermissionChecker(71)]
        public IActionResult EditUser(int id)
        {
            try
            {
                // Loads the stored user by id so the edit form opens with its current values.
                EditUserViewModel editUserViewModel = _userService.GetUserForShowInEditMode(id);
                ViewData["Roles"] = _permissionService.GetRoles();
                ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
                return View(editUserViewModel);
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View();
            }
            finally
            {
                ViewData["Roles"] = _permissionService.GetRoles();
                ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
            }
        }
        [Microsoft.AspNetCore.Mvc.HttpPost]
        [PermissionChecker(71)]
        public IActionResult EditUser(List<int> SelectedRoles, EditUserViewModel editUserViewModel)
        {
            try
            {
                // Same checks as Create: the model must be valid and at least one role must be
                // ticked before anything is saved.
                if (ModelState.IsValid == false)
                {
                    ViewBag.ErrorMessage = "لطفا تمامی مقادیر را وارد نمایید";
                    ViewData["Roles"] = _permissionService.GetRoles();
                    ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
                    return View(editUserViewModel);
                }
                if (SelectedRoles.Count == 0)
                {
                    ViewBag.ErrorMessage = "لطفا یک نقش برای کاربر انتخاب نمایید";
                    ViewData["Roles"] = _permissionService.GetRoles();
                    ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
                    return View(editUserViewModel);
                }
                CreateUserViewModel.ExpireDate = DateTime.Now;
                // The user's fields are saved first. EditRolesUser then sets the user's roles from
                // the ticked ids, keyed by the UserId posted in the model.
                _userService.EditUserFromAdmin(editUserViewModel);
                _permissionService.EditRolesUser(editUserViewModel.UserId, SelectedRoles);
                return Redirect("/Users");
            }
            catch (Exception e)
            {
                // Roles are filled here, but stores only in the finally block, which still runs
                // before the view renders.
                ViewBag.ErrorMessage = e.Message;
                ViewData["Roles"] = _permissionService.GetRoles();
                return View(editUserViewModel);
            }
            finally
            {
                ViewData["Roles"] = _permissionService.GetRoles();
                ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
            }
        }
        #endregion
		
		               #region Delete User

        [Microsoft.AspNetCore.Mvc.HttpGet]
        [PermissionChecker(72)]
        public IActionResult DeleteUser(int id)
        {
            try
            {
                // The id is passed to the confirmation view so its form can post it back as
                // UserId. The finally block keeps it there if loading the user fails.
                ViewData["UserId"] = id;
                return View(_userService.GetUserInformation(id));
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View();
            }
            finally
            {
                ViewData["UserId"] = id;
            }
           
        }
        [Microsoft.AspNetCore.Mvc.HttpPost]
        [PermissionChecker(72)]
        public IActionResult DeleteUser(int UserId, bool isDelete)
        {
            try
            {
                // Only the posted UserId decides which user DeleteUser removes.
                _userService.DeleteUser(UserId);
                return Redirect("/Users");
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View();
            }
        }

        #endregion
		
		       #region Roles

        [PermissionChecker(74)]
        public IActionResult RolesList()
        {
            try
            {
                return View(_permissionService.GetRoles());
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage =e.Message;
                // The catch path calls GetRoles again, so a second failure there is not caught by
                // this action.
                return View(_permissionService.GetRoles());
            }
        }
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [PermissionChecker(75)]
        public IActionResult CreateRole()
        {
            try
            {
                // The full permission list fills the checkboxes on the new-role form. An empty
                // Role is the model so the form starts blank.
                ViewData["Permissions"] = _permissionService.GetAllPermission();
                return View(new Role());
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage =e.Message;
                return View(new Role());
            }
            finally
            {
                ViewData["Permissions"] = _permissionService.GetAllPermission();
            }
        }
        [Microsoft.AspNetCore.Mvc.HttpPost]
        [PermissionChecker(75)]
        public IActionResult CreateRole(List<int> SelectedPermission, Role Role)
        {
            try
            {
                // A role needs a non-empty title and at least one permission; otherwise the form
                // is shown again with the posted role.
                if (string.IsNullOrEmpty(Role.RoleTitle) || SelectedPermission.Count == 0)
                {
                    ViewBag.ErrorMessage="لطفا مقادیر را با دقت وارد نمایید";
                    return View(Role);
                }
                // A new role always starts with IsDelete false, whatever the form posted.
                Role.IsDelete = false;
                // AddRole returns the new role's id, and AddPermissionsToRole needs it to link the
                // ticked permissions.
                int idRole = _permissionService.AddRole(Role);
                _permissionService.AddPermissionsToRole(idRole, SelectedPermission);
                // The roles list view is rendered directly with a fresh list rather than by
                // redirect. The browser's URL therefore stays on CreateRole.
                return View("RolesList", _permissionService.GetRoles());
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View(Role);
            }
            finally
            {
                ViewData["Permissions"] = _permissionService.GetAllPermission();
            }
        } 
        
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [PermissionChecker(76)]
        public IActionResult EditRole(int id)
        {
            try
            {
                ViewData["Permissions"] = _permissionService.GetAllPermission();
                // The role's current permissions are passed separately so the view can tick them
                // among all permissions.
                ViewData["SelectedPermissions"] = _permissionService.PermissionsRole(id);
                return View(_permissionService.GetRoleById(id));
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View( _permissionService.GetRoleById(id));
            }
            finally
            {
                ViewData["Permissions"] = _permissionService.GetAllPermission();
                ViewData["SelectedPermissions"] = _permissionService.PermissionsRole(id);
            }
        }
        [Microsoft.AspNetCore.Mvc.HttpPost]
        [PermissionChecker(76)]
        public IActionResult EditRole(List<int> SelectedPermission, Role Role)
        {
            try
            {
                if (string.IsNullOrEmpty(Role.RoleTitle) || SelectedPermission.Count == 0)
                {
                    ViewBag.ErrorMessage="لطفا مقادیر را با دقت وارد نمایید";
                    return View(Role);
                }
                // The role's own fields are saved first. UpdatePermissionsRole then sets its
                // permissions from the ticked ids, keyed by the posted RoleId.
                _permissionService.UpdateRole(Role);
                _permissionService.UpdatePermissionsRole(Role.RoleId, SelectedPermission);
                return View("RolesList", _permissionService.GetRoles());
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View(Role);
            }
            finally
            {
                ViewData["Permissions"] = _permissionService.GetAllPermission();
                // The posted RoleId is used here, so the reloaded ticks match the role being
                // edited even after a validation failure.
                ViewData["SelectedPermissions"] = _permissionService.PermissionsRole(Role.RoleId);
            }
        }
        
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [PermissionChecker(77)]
        public IActionResult DeleteRole(int id)
        {
            try
            {
                // The role is shown for confirmation. The catch path fetches it again, and a
                // second failure there is not caught.
                return View(_permissionService.GetRoleById(id));
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View(_permissionService.GetRoleById(id));
            }
        }
        [Microsoft.AspNetCore.Mvc.HttpPost]
        [PermissionChecker(77)]
        public IActionResult DeleteRole(Role role)
        {
            try
            {
                // The role is deleted from the posted model, then the roles list is rendered in
                // place of a redirect.
                _permissionService.DeleteRole(role);
                return View("RolesList", _permissionService.GetRoles());
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View("RolesList", _permissionService.GetRoles());
            }
        }
        #endregion
		
		      #region User Profile

        [PermissionChecker(84)]
        public IActionResult Profile()
        {
            try
            {
                // The profile is looked up by the sign-in name of the current user, not by an id
                // from the request.
                var model = _userService.GetDataForEditProfileUser(User.Identity.Name);
                ViewBag.Roles = _permissionService.GetRoles();
                // The password field is blanked so the form never shows the stored value.
                model.Password = "";
                return View(model);
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                return View();
            }
            finally
            {
                ViewBag.Roles = _permissionService.GetRoles();
                ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
            }
        }
        [Microsoft.AspNetCore.Mvc.HttpPost]
        [PermissionChecker(85)]
        public IActionResult Profile(EditUserViewModel editProfileViewModel)
        {
            try
            {
                if (ModelState.IsValid == false)
                {
                    ViewBag.ErrorMessage = "لطفا تمامی مقادیر را وارد نمایید";
                    ViewBag.Roles = _permissionService.GetRoles();
                    ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
                    return View(editProfileViewModel);
                }
                CreateUserViewModel.ExpireDate = DateTime.Now;
                // The account to change is chosen by the sign-in name. The posted model supplies
                // only the new values.
                _userService.EditProfile(User.Identity.Name, editProfileViewModel);
                // After a successful save the browser goes to the site root, not back to the
                // profile page.
                return Redirect("/");
            }
            catch (Exception e)
            {
                ViewBag.ErrorMessage = e.Message;
                ViewBag.Roles = _permissionService.GetRoles();
                ViewBag.Stores = new SelectList(_storeService.Stores(),"StoreId","Title");
                return View(editProfileViewModel);
            }
            finally
            {
                ViewBag.Roles = _permissionService.GetRoles();
            }
        }
        #endregion
    }
}
