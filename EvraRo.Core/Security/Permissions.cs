/*
 * Permission numbers of the car and QR-code pages, as PermissionChecker takes them; each is a
 * seeded Permission row.
 */
namespace EvraRo.Core.Security
{
    public static class CarPermission
    {
        public const int CarsIndex = 26;
        public const int PreviewCar = 27;
        public const int AddCar = 28;
        public const int EditCar = 29;
        public const int DeleteCar = 30;
    }

    public enum Permission
    {
        QRمشاهده = 31,
        QRجزییات = 32,
        QRثبت = 33,
        QRویرایش = 34,
        QRحذف = 35
    }
}
