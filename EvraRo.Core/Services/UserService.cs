/*
 * Keeps the back office's users: registration and activation by active code, sign-in by user name
 * and password, look-ups, profile and password changes, and the administrator's create, edit,
 * soft delete and paged, filtered lists. Passwords are stored as PasswordHelper hashes them.
 */
using System;
using System.Linq;
using EvraRo.Core.DTOs;
using EvraRo.Core.Generator;
using EvraRo.Core.Security;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.User;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.Core.Services
{
    /// <summary>
    /// Holds one MyCmsContext for the object's life and does every read and write through it.
    /// Look-ups query Users directly, while each write goes through AddUser or UpdateUser, which
    /// save at once. Methods that change a user follow one pattern: they load the entity by id or
    /// user name, set its fields, then call UpdateUser. Passwords are hashed before they are stored
    /// and before they are compared, so sign-in and the old-password check match hash against hash.
    /// The two admin lists differ only in the query they pass to GetUsersPage.
    /// </summary>
    public class UserService : IUserService
    {
        /// <summary>
        /// Every method in an instance shares this context, so they also share its change tracking
        /// and the unit of work that SaveChanges commits.
        /// </summary>
        private MyCmsContext _context;

        public UserService(MyCmsContext context)
        {
            _context = context;
        }

        public bool IsExistUserName(string userName)
        {
            // The query has no IsDelete condition, so a soft-deleted user still holds its user
            // name.
            return _context.Users.Any(u => u.UserName == userName);
        }

        public bool IsExistEmail(string email)
        {
            return _context.Users.Any(u => u.Email == email);
        }

        /// <summary>
        /// Deleted users count here too.
        /// </summary>
        public bool IsExistMobile(long mobile)
        {
            return _context.Users.Any(u => u.Mobile == mobile);
        }

        public int AddUser(User user)
        {
            _context.Users.Add(user);
            // UserId is read only after SaveChanges, because a key generated by the store is
            // copied onto the entity then.
            _context.SaveChanges();
            return user.UserId;
        }

        /// <summary>
        /// Returns the user whose name and password match, or null; deleted users cannot sign in.
        /// </summary>
        public User LoginUser(LoginViewModel login)
        {
            // The hash must be made in the same way as the stored one, or no row will ever match.
            string password = PasswordHelper.EncodePasswordMd5(login.Password);
            // IsActive is not part of the query, so an account that has not been activated still
            // matches. SingleOrDefault throws if two rows match.
            return _context.Users.SingleOrDefault(u => u.UserName == login.UserName && u.Password == password && u.IsDelete == false);
        }

        public User GetUserByEmail(string email)
        {
            // This returns null when no user has the address and throws when several do. Deleted
            // users are included.
            return _context.Users.SingleOrDefault(u => u.Email == email);
        }

        public User GetUserById(int userId)
        {
            // Find first looks in the entities the context already tracks, and returns null for an
            // unknown id.
            return _context.Users.Find(userId);
        }

        public User GetUserByActiveCode(string activeCode)
        {
            return _context.Users.SingleOrDefault(u => u.ActiveCode == activeCode);
        }

        public User GetUserByUserName(string username)
        {
            return _context.Users.SingleOrDefault(u => u.UserName == username);
        }

        public User GetUserByMobile(long mobile)
        {
            // Unlike the other look-ups, this uses FirstOrDefault, so when several users share a
            // mobile it returns one of them instead of throwing.
            return _context.Users.FirstOrDefault(u => u.Mobile == mobile);
        }

        public int GetUserIdByUserName(string userName)
        {
            // Single throws for an unknown user name. The string overloads that call this method
            // therefore fail instead of returning null.
            return _context.Users.Single(u => u.UserName == userName).UserId;
        }

        public void UpdateUser(User user)
        {
            // Update marks every property as modified, so the whole row is written back.
            _context.Users.Update(user);
            _context.SaveChanges();
        }

        /// <summary>
        /// Activates the account that holds the code and gives it a new code, so a code works once.
        /// </summary>
        public bool ActiveAccount(string activeCode)
        {
            var user = GetUserByActiveCode(activeCode);
            // A used code has already been replaced. For example, a first call with code X
            // activates the account, and a second call with X finds no user and returns false.
            if (user == null || user.IsActive)
                return false;
            user.IsActive = true;
            user.ActiveCode = NameGenerator.GenerateUniqCode();
            UpdateUser(user);
            return true;
        }

        public void DeleteUser(int userId)
        {
            // For an unknown id this is null, and the next line throws NullReferenceException.
            var user = GetUserById(userId);
            // The row stays. The user name remains taken, and the user moves from GetUsers to
            // GetDeleteUsers.
            user.IsDelete = true;
            UpdateUser(user);
        }

        public InformationUserViewModel GetUserInformation(string username)
        {
            return GetUserInformation(GetUserIdByUserName(username));
        }

        public InformationUserViewModel GetUserInformation(int userId)
        {
            // Store is included so its title can be read. A user without a store gets a null
            // StoreTitle.
            var user = _context.Users.Include(u => u.Store).Single(u => u.UserId == userId);
            return new InformationUserViewModel
            {
                UserId = user.UserId,
                UserName = user.UserName,
                Email = user.Email,
                Name = user.Nmae,
                Family = user.Family,
                Mobile = user.Mobile,
                StoreTitle = user.Store?.Title,
                RegisterDate = user.RegisterDate
            };
        }

        public EditUserViewModel GetDataForEditProfileUser(string username)
        {
            return GetUserForShowInEditMode(GetUserIdByUserName(username));
        }

        /// <summary>
        /// Saves the signed-in user's own data; the user name stays, and an empty password keeps
        /// the stored one.
        /// </summary>
        public void EditProfile(string username, EditUserViewModel profile)
        {
            // The user name is read from the caller, not from the profile, so the profile cannot
            // rename the user. If no user has the name, user is null and the next line throws.
            var user = GetUserByUserName(username);
            user.Email = profile.Email;
            user.Nmae = profile.Name;
            user.Family = profile.Family;
            user.Mobile = profile.Mobile;
            if (!string.IsNullOrEmpty(profile.Password))
                user.Password = PasswordHelper.EncodePasswordMd5(profile.Password);
            UpdateUser(user);
        }

        public bool CompareOldPassword(string oldPassword, string username)
        {
            string password = PasswordHelper.EncodePasswordMd5(oldPassword);
            // The query uses Any, so deleted users pass as well and duplicate rows do not throw.
            return _context.Users.Any(u => u.UserName == username && u.Password == password);
        }

        public void ChangeUserPassword(string userName, string newPassword)
        {
            var user = GetUserByUserName(userName);
            user.Password = PasswordHelper.EncodePasswordMd5(newPassword);
            UpdateUser(user);
        }

        /// <summary>
        /// Creates an active user and returns its id; a user name already taken or an empty
        /// password is refused.
        /// </summary>
        public int AddUserFromAdmin(CreateUserViewModel user)
        {
            // Both checks run before anything is hashed or inserted, and each throws a plain
            // Exception whose message is meant for display.
            if (IsExistUserName(user.UserName))
                throw new Exception("این نام کاربری قبلا ثبت شده است");
            if (string.IsNullOrEmpty(user.Password))
                throw new Exception("لطفا کلمه عبور را وارد کنید");
            // The user is created active, so it skips activation. It still gets an ActiveCode, so
            // the column is never empty.
            return AddUser(new User
            {
                UserName = user.UserName,
                Email = user.Email,
                Password = PasswordHelper.EncodePasswordMd5(user.Password),
                Nmae = user.Name,
                Family = user.Family,
                Mobile = user.Mobile,
                StoreId = user.StoreId,
                ExpireDate = user.ExpireDate,
                IsActive = true,
                RegisterDate = DateTime.Now,
                ActiveCode = NameGenerator.GenerateUniqCode()
            });
        }

        public EditUserViewModel GetUserForShowInEditMode(int userId)
        {
            // UserRoles must be included, or the projection below would not see the loaded role
            // ids.
            var user = _context.Users.Include(u => u.UserRoles).Single(u => u.UserId == userId);
            return new EditUserViewModel
            {
                UserId = user.UserId,
                UserName = user.UserName,
                Email = user.Email,
                Name = user.Nmae,
                Family = user.Family,
                Mobile = user.Mobile,
                StoreId = user.StoreId,
                ExpireDate = user.ExpireDate,
                UserRoles = user.UserRoles.Select(r => r.RoleId).ToList()
            };
        }

        /// <summary>
        /// Saves the administrator's changes; an empty password keeps the stored one, and a user name
        /// another user already has is refused.
        /// </summary>
        public void EditUserFromAdmin(EditUserViewModel editUser)
        {
            var user = GetUserById(editUser.UserId);
            // The check runs only when the name changes, so saving a user under its own name does
            // not collide with itself. For example, renaming a user to a name another user holds
            // throws.
            if (user.UserName != editUser.UserName && IsExistUserName(editUser.UserName))
                throw new Exception("این نام کاربری قبلا ثبت شده است");
            user.UserName = editUser.UserName;
            user.Email = editUser.Email;
            user.Nmae = editUser.Name;
            user.Family = editUser.Family;
            user.Mobile = editUser.Mobile;
            // The edit model's UserRoles are not written here.
            user.StoreId = editUser.StoreId;
            user.ExpireDate = editUser.ExpireDate;
            if (!string.IsNullOrEmpty(editUser.Password))
                user.Password = PasswordHelper.EncodePasswordMd5(editUser.Password);
            UpdateUser(user);
        }

        public UserForAdminViewModel GetUsers(int pageId = 1, string filterEmail = "", string filterUserName = "")
        {
            return GetUsersPage(_context.Users.Where(u => u.IsDelete == false), pageId, filterEmail, filterUserName);
        }

        public UserForAdminViewModel GetDeleteUsers(int pageId = 1, string filterEmail = "", string filterUserName = "")
        {
            return GetUsersPage(_context.Users.Where(u => u.IsDelete), pageId, filterEmail, filterUserName);
        }

        /// <summary>
        /// Filters by the parts of e-mail and user name given and cuts page pageId of 20 users.
        /// </summary>
        private UserForAdminViewModel GetUsersPage(IQueryable<User> users, int pageId, string filterEmail, string filterUserName)
        {
            const int take = 20;
            // A null or empty filter adds no condition. A given filter matches any part of the
            // field.
            if (!string.IsNullOrEmpty(filterEmail))
                users = users.Where(u => u.Email.Contains(filterEmail));
            if (!string.IsNullOrEmpty(filterUserName))
                users = users.Where(u => u.UserName.Contains(filterUserName));
            // The count is taken after filtering and before paging, so PageCount reflects the
            // filtered set.
            int count = users.Count();
            return new UserForAdminViewModel
            {
                CurrentPage = pageId,
                PageCount = (count + take - 1) / take,
                Users = users.OrderBy(u => u.UserId).Skip((pageId - 1) * take).Take(take).ToList()
            };
        }
    }
}
