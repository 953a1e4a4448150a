/*
 * Manages user accounts: checks whether a user name, email or mobile exists, handles registration,
 * login and activation by active code, profile edits and password changes, and lets admins create,
 * edit, delete and list users in pages.
 */
using EvraRo.Core.DTOs;
using EvraRo.DataLayer.Enteties.User;

namespace EvraRo.Core.Services.Interfaces
{
    public interface IUserService
    {
        bool IsExistUserName(string userName);
        bool IsExistEmail(string email);
        int AddUser(User user);
        User LoginUser(LoginViewModel login);
        User GetUserByEmail(string email);
        User GetUserById(int userId);
        User GetUserByActiveCode(string activeCode);
        User GetUserByUserName(string username);
        void UpdateUser(User user);
        bool ActiveAccount(string activeCode);
        int GetUserIdByUserName(string userName);
        void DeleteUser(int userId);
        /// <summary>
        /// Mobile numbers are long here, as in the customer lookup by long.
        /// </summary>
        User GetUserByMobile(long mobile);
        bool IsExistMobile(long mobile);
        /// <summary>
        /// Overloaded so that profile information can be read by user name or by user id.
        /// </summary>
        InformationUserViewModel GetUserInformation(string username);
        InformationUserViewModel GetUserInformation(int userId);
        EditUserViewModel GetDataForEditProfileUser(string username);
        void EditProfile(string username, EditUserViewModel profile);
        bool CompareOldPassword(string oldPassword, string username);
        void ChangeUserPassword(string userName, string newPassword);
        int AddUserFromAdmin(CreateUserViewModel user);
        EditUserViewModel GetUserForShowInEditMode(int userId);
        void EditUserFromAdmin(EditUserViewModel editUser);
        /// <summary>
        /// By default this returns page 1 with empty email and user name filters, and
        /// GetDeleteUsers takes the same arguments.
        /// </summary>
        UserForAdminViewModel GetUsers(int pageId = 1, string filterEmail = "", string filterUserName = "");
        UserForAdminViewModel GetDeleteUsers(int pageId = 1, string filterEmail = "", string filterUserName = "");
    }
}
