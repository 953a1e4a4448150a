/*
 * Permission numbers that views check by name; each is a seeded Permission row.
 */
namespace EvraRo.Core.Enum
{
    public static class Enums
    {
        public enum PermissionTitle
        {
            /// <summary>
            /// Shows a store's uncleared account on the clearing page.
            /// </summary>
            CountUnPayOldOrders = 92
        }
    }
}
