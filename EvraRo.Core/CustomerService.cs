/*
 * Reads and writes customer rows through MyCmsContext, and builds each loaded customer by hand.
 * After finding the Customer row, it fetches the QRCode by QRId, then the CustomerType by the
 * code's CustomerTypeId. It attaches both to the returned entity, and one lookup also attaches the
 * orders with their details. Registration runs in a fixed order: reject a mobile or QR value
 * already in use, or a QR code shorter than five characters; save the QRCode; use its generated ID
 * for the new Customer and save that; then pass an optional Car to the car service.
 */
using EvraRo.Core.DTOs.Customer;
using EvraRo.Core.Generator;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Car;
using EvraRo.DataLayer.Enteties.Customer;
using EvraRo.DataLayer.Enteties.Order;
using EvraRo.DataLayer.Enteties.QRCode;
using Microsoft.EntityFrameworkCore;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvraRo
.Core.Services
{
    public class CustomerService : ICustomerService
    {
        #region private properties
        /// <summary>
        /// The one context used by every method here, so each read and each SaveChanges goes
        /// through the same instance.
        /// </summary>
        private MyCmsContext _context;
        private IQRCodeService _qrCodeService;
        private IUserService _userService;
        private ICarService _carService;
        #endregion

        #region ctor
        public CustomerService(MyCmsContext context, IQRCodeService qRCodeService, IUserService userService, ICarService carService)
        {
            _context = context;
            _qrCodeService = qRCodeService;
            _userService = userService;
            _carService = carService;
        }
        #endregion

        #region GetCustomer
        /// <summary>
        /// Returns null when no customer has this id. Otherwise it returns the customer with QRCode
        /// and its CustomerType attached, loaded by two further queries.
        /// </summary>
        public Customer GetCustomerById(long CustomerId)
        {
            Customer customer = _context.Customer.FirstOrDefault(c => c.CustomerId == CustomerId);

            if (customer == null)
            {
                return null;
            }

            QRCode qr = _context.QRCode.FirstOrDefault(q => q.ID == customer.QRId);
            CustomerType type = _context.CustomerType.FirstOrDefault(t => t.CustomerTypeId == qr.CustomerTypeId);
            qr.CustomerType = type;
            customer.QRCode = qr;


            return customer;
        }

        /// <summary>
        /// The argument is compared with QRCode.QR, the customer's code, through the navigation
        /// inside the query, not with CustomerId. For example, passing 12345 finds the customer
        /// whose code is 12345.
        /// </summary>
        public Customer GetCustomerByIdWithQR(long CustomerId)
        {
            Customer customer = _context.Customer.FirstOrDefault(c => c.QRCode.QR == CustomerId);

            if (customer == null)
            {
                return null;
            }

            QRCode qr = _context.QRCode.FirstOrDefault(q => q.ID == customer.QRId);
            CustomerType type = _context.CustomerType.FirstOrDefault(t => t.CustomerTypeId == qr.CustomerTypeId);
            qr.CustomerType = type;
            customer.QRCode = qr;


            return customer;
        }

        /// <summary>
        /// Unlike the long overload, this throws rather than returning null. It throws first when
        /// the text is not a whole number, then when no customer has that mobile.
        /// </summary>
        public Customer GetCustomerByMobile(string Moile)
        {
            long mobileNO;

            if (!long.TryParse(Moile, out mobileNO))
            {
                throw new Exception("موبایل معتبر نیست");
            }

            Customer Customer = _context.Customer.FirstOrDefault(c => c.Mobile == mobileNO);

            if (Customer == null)
            {
                throw new Exception("فردی با این شماره موبایل یافت نشد");
            }

            QRCode qr = _context.QRCode.FirstOrDefault(q => q.ID == Customer.QRId);
            CustomerType type = _context.CustomerType.FirstOrDefault(t => t.CustomerTypeId == qr.CustomerTypeId);
            qr.CustomerType = type;
            Customer.QRCode = qr;

            return Customer;
        }

        /// <summary>
        /// A customer matches when Name contains name or Family contains family, so one matching
        /// part is enough. QR code and type are not attached here.
        /// </summary>
        public List<Customer> GetCustomerByFullName(string name,string family)
        {
            return _context.Customer.Where(c => c.Name.Contains(name) || c.Family.Contains(family)).ToList();
        }

        /// <summary>
        /// Text that does not parse as a long raises an exception instead of returning false.
        /// </summary>
        public bool isExistCustomerByMobile(string Moile)
        {
            long mobileNO;

            if (!long.TryParse(Moile, out mobileNO))
            {
                throw new Exception("موبایل معتبر نیست");
            }

            return _context.Customer.Any(c => c.Mobile == mobileNO);
        }

        #endregion

        #region Customer Operations

        /// <summary>
        /// Returns the new CustomerId. The QR code row is saved first because the customer stores
        /// its generated ID in QRId. The car is added last because it needs the saved CustomerId.
        /// </summary>
        public int SaveCustomer(customerCreateVM customerViewModel)
        {
            #region Check isExistCustomerByMobile
            if (isExistCustomerByMobile(customerViewModel.Mobile.ToString()))
            {
                throw new Exception("این شماره موبایل قبلا در سیستم ثبت شده است");
            }
            #endregion

            #region Check isExistQRCode
            if (_qrCodeService.isExistQRCode(customerViewModel.QR))
            {
                throw new Exception("این کد 5 رقمی قبلا در سیستم ثبت شده است");
            }

            // Compares the number of characters, so 1234 (four characters) is rejected while 12345
            // passes.
            if (customerViewModel.QR.ToString().Length < 5)
            {
                throw new Exception("لطفا یک کد 5 رقمی برای شماره مشتری در نظر در نظر بگیرید" );
            }
            #endregion

            #region Save Qr Code
            // One transaction for the code, the customer and the car: a failure leaves none saved.
            using var transaction = _context.Database.BeginTransaction();
            QRCode qr = new QRCode
            {
                CustomerTypeId = customerViewModel.CustomerTypeId,
                QR = customerViewModel.QR,
                Status = true,
                UserId = customerViewModel.UserId
            };

            _context.QRCode.Add(qr);

            // Saving at this point makes the generated key readable from qr.ID for the customer
            // row below.
            _context.SaveChanges();
            #region
            long QrId = qr.ID;

            customerViewModel.QRCode = qr;

            #endregion
            #endregion

            #region Save Customer

            // An empty BirthDateStr gives a null BirthDate. Otherwise the string goes through
            // Convertors.ShamsiToMiladi and its Value is stored.
            customerViewModel.BirthDate = string.IsNullOrEmpty(customerViewModel.BirthDateStr) ? (DateTime?)null
                                                    : Convertors.ShamsiToMiladi(customerViewModel.BirthDateStr).Value;

            // HaveCompany is true, and CompanyTitle is kept, only when HaveCompany is 1 and a
            // title is given. A Gender of 0 is stored as null.
            Customer customer = new Customer
            {
                Address = customerViewModel.Address,
                BirthDate = customerViewModel.BirthDate,
                CreateDate = customerViewModel.CreateDate,
                CreditAmount = customerViewModel.CreditAmount,
                Description = customerViewModel.Description,
                Family = customerViewModel.Family,
                HaveCompany = (customerViewModel.HaveCompany == 1 && !string.IsNullOrEmpty(customerViewModel.CompanyTitle)) ? true : false,
                IncreseAmount = customerViewModel.IncreseAmount,
                Mobile = customerViewModel.Mobile,
                Name = customerViewModel.Name,
                NationalCode = customerViewModel.NationalCode,
                PhoneNumber = customerViewModel.PhoneNumber,
                PostalCode = customerViewModel.PostalCode,
                RecommenderCustomerId = customerViewModel.RecommenderCustomerId,
                CompanyTitle = customerViewModel.HaveCompany == 1 && !string.IsNullOrEmpty(customerViewModel.CompanyTitle) ? customerViewModel.CompanyTitle : null,
                CustomerMaxDiscount = customerViewModel.CustomerMaxDiscount,
                CustomerMinDiscount = customerViewModel.CustomerMinDiscount,
                GroupId = customerViewModel.GroupId,
                Gender = customerViewModel.Gender == 0 ? null : customerViewModel.Gender,
                UserId = customerViewModel.UserId,
                QRId = QrId
            };

            _context.Customer.Add(customer);

            _context.SaveChanges();

            int customerId = customer.CustomerId;


            #endregion

            #region Save Car
            // The car is optional. When present, it is linked to the just-saved customer's id and
            // handed to _carService.AddCar.
            if (customerViewModel.car!=null)
            {
                Car car = new Car
                {
                    CarType = customerViewModel.car.CarType,
                    CarTypeId = customerViewModel.car.CarTypeId,
                    CarYear = customerViewModel.car.CarYear,
                    Color = customerViewModel.car.Color,
                    CreateDate = customerViewModel.car.CreateDate,
                    Description = customerViewModel.car.Description,
                    CustomerId = customer.CustomerId,
                    IsDelete = false,
                    Plek = customerViewModel.car.Plek,
                    UserId = customerViewModel.car.UserId
                };

                _carService.AddCar(car);
            }
           
            #endregion

            transaction.Commit();
            return customerId;

       }

        #endregion

        #region Logic

        /// <summary>
        /// SingleOrDefault returns null when no customer has this mobile and throws when more than
        /// one does.
        /// </summary>
        public Customer GetCustomerByMobile(long mobile)
        {
            return _context.Customer.SingleOrDefault(c => c.Mobile == mobile);
        }

        /// <summary>
        /// Same lookup as the string overload of GetCustomerByMobile, plus the customer's orders
        /// loaded with their OrderDetail and set on Orders.
        /// </summary>
        public Customer GetCustomerOrdersByMobile(long mobileNO)
        {
            Customer Customer = _context.Customer.FirstOrDefault(c => c.Mobile == mobileNO);

            if (Customer == null)
            {
                throw new Exception("فردی با این شماره موبایل یافت نشد");
            }

            QRCode qr = _context.QRCode.FirstOrDefault(q => q.ID == Customer.QRId);
            CustomerType type = _context.CustomerType.FirstOrDefault(t => t.CustomerTypeId == qr.CustomerTypeId);

            List<Order> Order = _context.Order.Include(o => o.OrderDetail)
                .Where(c => c.CustomerId == Customer.CustomerId).ToList();

            qr.CustomerType = type;
            Customer.QRCode = qr;
            Customer.Orders = Order;


            return Customer;
        }

        #endregion

    #region Edit and Update And Delete
        /// <summary>
        /// Update marks the whole customer as modified, so every field is written, not only name
        /// and family. The result is the number of entries SaveChanges wrote.
        /// </summary>
        public int updateNameAndFamilyCustomer(Customer customer)
        {
            _context.Customer.Update(customer);
            return _context.SaveChanges();
        }

        /// <summary>
        /// Behaves exactly like updateNameAndFamilyCustomer: all fields of the given customer are
        /// saved.
        /// </summary>
        public int updateCustomer(Customer customer)
        {
            _context.Customer.Update(customer);
            return _context.SaveChanges();
        }
        #endregion
    }
}
