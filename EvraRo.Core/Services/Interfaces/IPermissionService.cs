/*
 * Roles, their permissions and users' roles, and the permission check every page runs.
 */
using System.Collections.Generic;
using EvraRo.DataLayer.Enteties.Permissions;
using EvraRo.DataLayer.Enteties.User;

namespace EvraRo.Core.Services.Interfaces
{
    public interface IPermissionService
    {
        List<Role> GetRoles();
        int AddRole(Role role);
        Role GetRoleById(int roleId);
        void UpdateRole(Role role);
        void DeleteRole(Role role);
        /// <summary>
        /// In PermissionService this only adds rows, while EditRolesUser first deletes the user's
        /// current roles, so it replaces the whole set.
        /// </summary>
        void AddRolesToUser(List<int> roleIds, int userId);
        void EditRolesUser(int userId, List<int> rolesId);
        List<Permission> GetAllPermission();
        void AddPermissionsToRole(int roleId, List<int> permission);
        List<int> PermissionsRole(int roleId);
        void UpdatePermissionsRole(int roleId, List<int> permissions);
        /// <summary>
        /// True only when the named, non-deleted user has a non-deleted role that gives
        /// permissionId.
        /// </summary>
        bool CheckPermission(int permissionId, string userName);
    }
}
