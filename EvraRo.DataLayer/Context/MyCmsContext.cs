/*
 * The program's EF Core context: one set per table the services and controllers query, the
 * CarTypeProduct key and the seed rows (permissions, an admin role, store and user, a customer
 * type and configuration row 1). Seeded tables start their identity after the seeded ids.
 */
using System;
using System.Linq;
using EvraRo.DataLayer.Enteties.Permissions;
using EvraRo.DataLayer.Enteties.User;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.DataLayer.Context
{
    /// <summary>
    /// One context instance tracks its own loaded entities, so each unit of work should get its
    /// own; the sets below are the query entry points, and keys, seed rows and identity settings
    /// are all set in OnModelCreating.
    /// </summary>
    public class MyCmsContext : DbContext
    {
        /// <summary>
        /// The caller supplies the database provider and connection through options; there is no
        /// parameterless constructor, so the context cannot be built without them.
        /// </summary>
        public MyCmsContext(DbContextOptions<MyCmsContext> options) : base(options)
        {
        }

        /// <summary>
        /// By EF Core convention each table takes the name of its set property, so renaming a
        /// property here renames the table in the next migration.
        /// </summary>
        public DbSet<Enteties.Ampere.Ampere> Ampere { get; set; }
        public DbSet<Enteties.Car.Car> Car { get; set; }
        public DbSet<Enteties.Car.CarType> CarType { get; set; }
        public DbSet<Enteties.CarTypeProduct.CarTypeProduct> CarTypeProduct { get; set; }
        public DbSet<Enteties.Company.Company> Company { get; set; }
        public DbSet<Enteties.Configuration.Configuration> Configuration { get; set; }
        public DbSet<Enteties.Credit.CreditLogs> CreditLogs { get; set; }
        public DbSet<Enteties.Customer.Customer> Customer { get; set; }
        public DbSet<Enteties.Customer.CustomerType> CustomerType { get; set; }
        public DbSet<Enteties.Financial.Financial> Financials { get; set; }
        public DbSet<Enteties.Order.Order> Order { get; set; }
        public DbSet<Enteties.Order.OrderDetail> OrderDetail { get; set; }
        public DbSet<Enteties.Product.Product> Product { get; set; }
        public DbSet<Enteties.QRCode.QRCode> QRCode { get; set; }
        public DbSet<Enteties.SMS.ReciveSmsTBl> ReciveSmsTBl { get; set; }
        public DbSet<Enteties.SMS.SendSmsTBl> SendSmsTBl { get; set; }
        public DbSet<Enteties.Store.Store> Store { get; set; }
        public DbSet<Enteties.SMS.SystemMessages> SystemMessages { get; set; }
        /// <summary>
        /// Users, Roles and UserRoles together link the seeded admin user to the seeded admin role.
        /// </summary>
        public DbSet<User> Users { get; set; }
        public DbSet<Role> Roles { get; set; }
        public DbSet<UserRole> UserRoles { get; set; }
        public DbSet<Permission> Permission { get; set; }
        public DbSet<RolePermission> RolePermission { get; set; }

        /// <summary>
        /// Every permission number a page or view checks, with its title.
        /// </summary>
        public static readonly (int Id, string Title)[] Permissions =
        {
            (3, "لیست محصولات"), (4, "افزودن محصول"), (5, "ویرایش محصول"), (6, "جزییات محصول"), (7, "حذف محصول"),
            (21, "لیست آمپرها"), (22, "افزودن آمپر"), (23, "ویرایش آمپر"), (24, "جزییات آمپر"), (25, "حذف آمپر"),
            (26, "لیست خودروها"), (27, "جزییات خودرو"), (28, "افزودن خودرو"), (29, "ویرایش خودرو"), (30, "حذف خودرو"),
            (31, "لیست کدهای QR"), (32, "جزییات کد QR"), (33, "ثبت کد QR"), (34, "ویرایش کد QR"), (35, "حذف کد QR"),
            (45, "لیست فروشگاه ها"), (46, "افزودن فروشگاه"), (47, "ویرایش فروشگاه"), (48, "حذف فروشگاه"),
            (64, "لیست پیام های سیستمی"), (65, "افزودن پیام سیستمی"), (66, "ویرایش پیام سیستمی"), (67, "جزییات پیام سیستمی"),
            (69, "لیست کاربران"), (70, "افزودن کاربر"), (71, "ویرایش کاربر"), (72, "حذف کاربر"),
            (74, "لیست نقش ها"), (75, "افزودن نقش"), (76, "ویرایش نقش"), (77, "حذف نقش"),
            (84, "مشاهده پروفایل"), (85, "ویرایش پروفایل"),
            (86, "صندوق همه فروشگاه ها"), (87, "صندوق فروشگاه من"), (89, "کاربران فروشگاه"), (90, "فروش اپراتور"),
            (91, "تسویه حساب فروشگاه"), (92, "مشاهده حساب تسویه نشده")
        };

        /// <summary>
        /// EF Core builds the model from this method once and caches it; the HasData rows here are
        /// compared against the last migration snapshot, not inserted at run time.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base call runs first so the configuration below is applied after it.
            base.OnModelCreating(modelBuilder);

            // The pair of ids is the primary key, so a given car type can be linked to a given
            // product at most once.
            modelBuilder.Entity<Enteties.CarTypeProduct.CarTypeProduct>().HasKey(c => new { c.CarTypeId, c.ProductId });

            // Seed values must stay identical on every model build; a value such as DateTime.Now
            // would differ each time and make every new migration rewrite the seeded rows.
            var seedDate = new DateTime(2020, 1, 1);
            // Adding or removing an entry in Permissions adds or removes a seed row in the next
            // migration.
            modelBuilder.Entity<Permission>().HasData(Permissions.Select(p => new Permission { PermissionId = p.Id, PermissionTitle = p.Title }));
            modelBuilder.Entity<Role>().HasData(new Role { RoleId = 1, RoleTitle = "مدیر سیستم" });
            // RP_Id is the array index plus one: the entry for permission 3 gets RP_Id 1 and the
            // 44th entry (92) gets RP_Id 44, so role 1 holds every permission, and reordering the
            // array renumbers these rows.
            modelBuilder.Entity<RolePermission>().HasData(Permissions.Select((p, i) => new RolePermission { RP_Id = i + 1, RoleId = 1, PermissionId = p.Id }));
            // Store 1 is the store that the seeded user 1 references through StoreId.
            modelBuilder.Entity<Enteties.Store.Store>().HasData(new Enteties.Store.Store { StoreId = 1, Title = "فروشگاه مرکزی" });
            // The admin's password is admin123, stored as PasswordHelper.EncodePasswordMd5 writes it.
            modelBuilder.Entity<User>().HasData(new User { UserId = 1, UserName = "admin", Email = "admin@example.com", Password = "01-92-02-3A-7B-BD-73-25-05-16-F0-69-DF-18-B5-00", Nmae = "مدیر", Family = "سیستم", IsActive = true, RegisterDate = seedDate, StoreId = 1, ActiveCode = "admin" });
            // This row makes user 1 a member of role 1.
            modelBuilder.Entity<UserRole>().HasData(new UserRole { UR_Id = 1, UserId = 1, RoleId = 1 });
            // The seeded customer type records user 1 as its creator through UserId.
            modelBuilder.Entity<Enteties.Customer.CustomerType>().HasData(new Enteties.Customer.CustomerType { CustomerTypeId = 1, Title = "عادی", MinCreditOfBuyer = 2, MaxCreditOfBuyer = 5, MinCreditOfRecommender = 2, MaxCreditOfRecommender = 5, CreateDate = seedDate, UserId = 1 });
            // Configuration row 1 references the seeded customer type 1 through CustomerTypeId.
            modelBuilder.Entity<Enteties.Configuration.Configuration>().HasData(new Enteties.Configuration.Configuration { ConfigId = 1, CustomerTypeId = 1, SaveSendSmsInDb = true, SaveReciveSmsInDb = true });

            // Seeded rows carry explicit ids and do not advance the PostgreSQL identity sequence,
            // so each sequence starts above the seeded ids; without this, the first insert would
            // get id 1 and collide with the seed row.
            modelBuilder.Entity<Role>().Property(r => r.RoleId).HasIdentityOptions(startValue: 100);
            // This sequence starts at 1000, above the 44 seeded RolePermission rows.
            modelBuilder.Entity<RolePermission>().Property(r => r.RP_Id).HasIdentityOptions(startValue: 1000);
            modelBuilder.Entity<Enteties.Store.Store>().Property(s => s.StoreId).HasIdentityOptions(startValue: 100);
            modelBuilder.Entity<User>().Property(u => u.UserId).HasIdentityOptions(startValue: 100);
            modelBuilder.Entity<UserRole>().Property(u => u.UR_Id).HasIdentityOptions(startValue: 100);
            modelBuilder.Entity<Enteties.Customer.CustomerType>().Property(c => c.CustomerTypeId).HasIdentityOptions(startValue: 100);
            modelBuilder.Entity<Enteties.Configuration.Configuration>().Property(c => c.ConfigId).HasIdentityOptions(startValue: 100);
        }
    }
}
