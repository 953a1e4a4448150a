/*
 * Keeps roles (soft-deleted), the permissions each role gives and the roles each user has. A user
 * holds a permission when one of the user's roles that is not deleted gives it.
 */
using System.Collections.Generic;
using System.Linq;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Permissions;
using EvraRo.DataLayer.Enteties.User;

namespace EvraRo.Core.Services
{
    public class PermissionService : IPermissionService
    {
        /// <summary>
        /// One context for all methods; each writing method commits with its own SaveChanges.
        /// </summary>
        private MyCmsContext _context;

        public PermissionService(MyCmsContext context)
        {
            _context = context;
        }

        public List<Role> GetRoles()
        {
            return _context.Roles.Where(r => r.IsDelete == false).ToList();
        }

        public int AddRole(Role role)
        {
            _context.Roles.Add(role);
            _context.SaveChanges();
            return role.RoleId;
        }

        /// <summary>
        /// Find returns null when no row has the id, and unlike GetRoles it also returns
        /// soft-deleted roles.
        /// </summary>
        public Role GetRoleById(int roleId)
        {
            return _context.Roles.Find(roleId);
        }

        public void UpdateRole(Role role)
        {
            _context.Roles.Update(role);
            _context.SaveChanges();
        }

        /// <summary>
        /// Soft delete: only IsDelete is set, so the role's user and permission links stay; an id
        /// with no row leaves stored null and the next line throws NullReferenceException.
        /// </summary>
        public void DeleteRole(Role role)
        {
            var stored = GetRoleById(role.RoleId);
            stored.IsDelete = true;
            _context.SaveChanges();
        }

        public void AddRolesToUser(List<int> roleIds, int userId)
        {
            _context.UserRoles.AddRange(roleIds.Select(r => new UserRole { RoleId = r, UserId = userId }));
            _context.SaveChanges();
        }

        /// <summary>
        /// RemoveRange only marks the rows, and the SaveChanges inside AddRolesToUser commits
        /// removal and insert together; changing roles 1, 2 to 2, 3 deletes both rows and inserts
        /// two new ones, and an empty list leaves the user with no roles.
        /// </summary>
        public void EditRolesUser(int userId, List<int> rolesId)
        {
            _context.UserRoles.RemoveRange(_context.UserRoles.Where(r => r.UserId == userId));
            AddRolesToUser(rolesId, userId);
        }

        public List<Permission> GetAllPermission()
        {
            return _context.Permission.OrderBy(p => p.PermissionId).ToList();
        }

        public void AddPermissionsToRole(int roleId, List<int> permission)
        {
            _context.RolePermission.AddRange(permission.Select(p => new RolePermission { RoleId = roleId, PermissionId = p }));
            _context.SaveChanges();
        }

        public List<int> PermissionsRole(int roleId)
        {
            return _context.RolePermission.Where(r => r.RoleId == roleId).Select(r => r.PermissionId).ToList();
        }

        public void UpdatePermissionsRole(int roleId, List<int> permissions)
        {
            _context.RolePermission.RemoveRange(_context.RolePermission.Where(r => r.RoleId == roleId));
            AddPermissionsToRole(roleId, permissions);
        }

        /// <summary>
        /// A role marked deleted grants nothing even while its UserRole rows remain, and an unknown
        /// userName gives false. Example: roles A (deleted, gives 31) and B (gives 32) make 31
        /// false and 32 true.
        /// </summary>
        public bool CheckPermission(int permissionId, string userName)
        {
            return _context.UserRoles.Any(ur => ur.User.UserName == userName && ur.User.IsDelete == false && ur.Role.IsDelete == false
                && ur.Role.RolePermissions.Any(rp => rp.PermissionId == permissionId));
        }
    }
}
