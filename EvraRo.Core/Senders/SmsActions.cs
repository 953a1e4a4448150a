/*
 * Handles a text message received from a mobile number and answers by SMS, using a new SendSms for
 * each reply. For a known customer, a two-character code found in system message 0 picks a reply
 * built from credit, QR or warranty data. Digits 1–6 quote a battery price, "#…#" texts set a name
 * or refer another number, and anything else gets message 0. For an unknown number, a
 * five-character customer id registers the sender as that customer's referral and notifies both
 * people; any other text gets a welcome. wellcomeToClubFromRegisterForm repeats the referral
 * notices for customers created through a form.
 */
using EvraRo.Core.Generator;
using EvraRo.Core.Services.Interfaces;
using EvraRo.Core.DTOs.Customer;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Car;
using EvraRo.DataLayer.Enteties.Customer;
using EvraRo.DataLayer.Enteties.QRCode;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace EvraRo.Core.Senders
{
    public class SmsActions : ISmsActions
    {
        ICustomerService _customerService;
        ISystemMessagesService _systemMessagesService;
        ICarService _carService;
        IOrderService _orderService;
        IConfigurationService _configurationService;
        /// <summary>
        /// Used directly for product and customer-type queries and for GenerateQR.
        /// </summary>
        readonly MyCmsContext _context;
        ISmsServiceRepo _smsServiceRepo;

        public SmsActions(MyCmsContext context, ICustomerService customerService, ISystemMessagesService systemMessagesService, ICarService carService, IOrderService orderService, IConfigurationService configurationService, ISmsServiceRepo smsServiceRepo)
        {
            _context = context;
            _customerService = customerService;
            _systemMessagesService = systemMessagesService;
            _carService = carService;
            _orderService = orderService;
            _configurationService = configurationService;
            _smsServiceRepo = smsServiceRepo;
        }

        public void CheckSMS(long mobile, string message)
        {
            // One status pair is shared by every send in this call, so each reply overwrites the
            // gateway status of the one before it.
            int status = 0;
            string statusmessage = "";
            var receptors = new SmsService.ArrayOfString() { mobile.ToString() };
            // System message 0 serves both as the list of accepted two-character commands and as
            // the default reply.
            var _defaultMessage = _systemMessagesService.GetSystemMessageByCode(0);
            if (_customerService.isExistCustomerByMobile(mobile.ToString()))
            {
                // A two-character text only has to appear somewhere inside message 0. A match
                // other than "11" to "17" reaches none of the branches below, and nothing is sent.
                if (message.Length == 2 && _defaultMessage.Message.Contains(message))
                {
                    if (message == "11")
                    {
                        var item = _customerService.GetCustomerByMobile(mobile);
                        // Null credit and discount values are shown as 0. Balance, minimum and
                        // maximum fill {0}, {1} and {2} of message 4.
                        var balance = item.CreditAmount == null ? 0 : item.CreditAmount;

                        var minDiscount = item.CustomerMinDiscount == null ? 0 : item.CustomerMinDiscount;
                        var maxDiscount = item.CustomerMaxDiscount == null ? 0 : item.CustomerMaxDiscount;
                        var sendMessage = _systemMessagesService.GetSystemMessageByCode(4).Message;
                        sendMessage = string.Format(sendMessage, balance, minDiscount, maxDiscount);
                        new SendSms(_configurationService, _smsServiceRepo).Send(sendMessage, receptors, 0, 1, ref status, ref statusmessage);

                    }
                    else if (message == "12")
                    {
                        var item = _customerService.GetCustomerByMobile(mobile.ToString());
                        var sendMessage = _systemMessagesService.GetSystemMessageByCode(5).Message;
                        // The customer must have a QRCode with its CustomerType loaded, because
                        // these limits are read through it.
                        var minBuyer = item.QRCode.CustomerType.MinCreditOfBuyer;
                        var maxBuyer = item.QRCode.CustomerType.MaxCreditOfBuyer;

                        // Placeholders: {0} is the QR, {1} and {2} are the buyer limits, and {3}
                        // and {4} are the recommender limits.
                        sendMessage = string.Format(sendMessage, item.QRCode.QR, minBuyer, maxBuyer, item.QRCode.CustomerType.MinCreditOfRecommender, item.QRCode.CustomerType.MaxCreditOfRecommender);

                        new SendSms(_configurationService, _smsServiceRepo).Send(sendMessage, receptors, 0, 1, ref status, ref statusmessage);

                    }
                    else if (message == "13")
                    {
                        var item = _systemMessagesService.GetSystemMessageByCode(9).Message;
                        new SendSms(_configurationService, _smsServiceRepo).Send(item, receptors, 0, 1, ref status, ref statusmessage);
                    }
                    else if (message == "14")
                    {
                        var customer = _customerService.GetCustomerOrdersByMobile(mobile);
                        var item = _systemMessagesService.GetSystemMessageByCode(10).Message;
                        List<Car> _carList = new List<Car>();

                        // Walks every order detail of every order of the customer.
                        foreach (var order in customer.Orders)
                        {
                            foreach (var orderDetails in order.OrderDetail)
                            {
                                if (orderDetails.VarantyExpireDate != null)
                                {
                                    // Only details whose warranty expiry is later than now count.
                                    // Each one adds a sentence to message 10 with car type, plate,
                                    // product title and expiry date.
                                    if ((orderDetails.VarantyExpireDate > DateTime.Now))
                                    {
                                        // CarId is read with .Value, so a detail with a warranty
                                        // date is expected to have a car.
                                        var car = _carService.GetCarById(orderDetails.CarId.Value);
                                        _carList.Add(car);
                                        var detail = _orderService.GetOrderDetailById(orderDetails.DetailId);
                                        // The expiry goes through ToString and is parsed again by
                                        // MiladiToShamsi to print a Persian date. A null from that
                                        // call prints as an empty string.
                                        item = item + $"مشتری گرامی خودروی {car.CarType.Title} با پلاک {car.Plek} دارای باطری {detail.Product.Title} دارای گارنتی تا تاریخ {EvraRo.Core.Generator.Convertors.MiladiToShamsi(orderDetails.VarantyExpireDate.ToString())} می باشد. ";
                                    }
                                }
                            }
                        }

                        // The list only counts matching details. When none match, a fixed text
                        // replaces message 10.
                        if (_carList.Count > 0)
                        {
                            new SendSms(_configurationService, _smsServiceRepo).Send(item, receptors, 0, 1, ref status, ref statusmessage);
                        }
                        else
                        {
                            item = "مشتری گرامی شما دارای باطری که با گارانتی معتبر نمی باشید";
                            new SendSms(_configurationService, _smsServiceRepo).Send(item, receptors, 0, 1, ref status, ref statusmessage);
                        }
                    }
                    else if (message == "15")
                    {
                        var item = _systemMessagesService.GetSystemMessageByCode(14).Message;
                        new SendSms(_configurationService, _smsServiceRepo).Send(item, receptors, 0, 1, ref status, ref statusmessage);
                    }
                    else if (message == "16")
                    {
                        var item = _systemMessagesService.GetSystemMessageByCode(11).Message;
                        new SendSms(_configurationService, _smsServiceRepo).Send(item, receptors, 0, 1, ref status, ref statusmessage);

                    }
                    else if (message == "17")
                    {
                        // Code 17 replies with a fixed text instead of a stored system message.
                        new SendSms(_configurationService, _smsServiceRepo).Send("در دست راه اندازی", receptors, 0, 1, ref status, ref statusmessage);

                    }
                }
                else
                {

                    // Digits 1–6 pick an ampere rating: 1 and 2 give 50, 3 and 4 give 60, 5 gives
                    // 66 and 6 gives 70. The price of the cheapest matching battery is then
                    // quoted.
                    if (message == "1" ||
                        message == "2" ||
                        message == "3" ||
                        message == "4" ||
                        message == "5" ||
                        message == "6")
                    {
                        /*-------------قیمت باطری های جدید به تفکیک آمپر-----------------------------*/
                        var item = _systemMessagesService.GetSystemMessageByCode(15).Message;

                        var itemCustomer = _customerService.GetCustomerByMobile(mobile);
                        var balance = itemCustomer.CreditAmount == null ? 0 : itemCustomer.CreditAmount;

                        var maxDiscount = itemCustomer.CustomerMaxDiscount == null ? 0 : itemCustomer.CustomerMaxDiscount;


                        int Ampere = 0;
                        switch (message)
                        {
                            case "1":
                                Ampere = 50;
                                break;
                            case "2":
                                Ampere = 50;
                                break;
                            case "3":
                                Ampere = 60;
                                break;
                            case "4":
                                Ampere = 60;
                                break;
                            case "5":
                                Ampere = 66;
                                break;
                            case "6":
                                Ampere = 70;
                                break;
                            // Only "1" to "6" reach this switch, so the default case is never
                            // taken.
                            default:
                                Ampere = 50;
                                break;

                        }
                        // Products match by substring on their Ampere text, so 50 also matches any
                        // rating that contains "50". Deleted products are skipped. AsNoTracking
                        // means the field overwritten below is never tracked, so later SaveChanges
                        // calls do not save it.
                        List<DataLayer.Enteties.Product.Product> product = _context.Product.AsNoTracking().Where(p => p.Ampere.Contains(Ampere.ToString())).Where(p => p.IsDelete == false).ToList();
                        // With no match, the sender is told that the rating is out of stock and
                        // the method stops.
                        if (product.Count == 0)
                        {
                            new SendSms(_configurationService, _smsServiceRepo).Send($"مشتری گرامی باطری {Ampere} آمپر در حال حاضر موجود نمی باشد", receptors, 0, 1, ref status, ref statusmessage);
                            return;
                        }
                        for (int i = 0; i < product.Count; i++)
                        {
                            // The discount is the product's buyer discount capped at the
                            // customer's maximum. A maximum of 8 against a product discount of 10
                            // gives 8.
                            decimal _Discount = product[i].DiscountOfProductForBuyer <= decimal.Parse(maxDiscount.Value.ToString()) ? product[i].DiscountOfProductForBuyer : decimal.Parse(maxDiscount.Value.ToString());

                            // The recommender-discount field is reused to hold the discounted
                            // price, Price − Price×discount/100. A price of 2,000,000 with
                            // discount 8 gives 1,840,000.
                            product[i].DiscountOfProductForRecommender = product[i].Price - ((product[i].Price * _Discount) / 100);


                        }                        
                        // Sorting in descending order and taking the last item picks the lowest
                        // discounted price. The customer's credit is subtracted from it, so
                        // 1,840,000 minus 250,000.5 gives 1,589,999.5, which floors to 1,589,999.
                        // The result is negative when the credit exceeds the price.
                        var _price = product.OrderByDescending(t => t.DiscountOfProductForRecommender).LastOrDefault().DiscountOfProductForRecommender -  balance.Value ;
                        _price = decimal.Floor(_price);
                        // Message 15 receives the ampere rating in {0} and the price in {1}.
                        var sendMessage = string.Format(item, Ampere, _price);


                        new SendSms(_configurationService, _smsServiceRepo).Send(sendMessage, receptors, 0, 1, ref status, ref statusmessage);
                    }
                    else if (message.Contains("#"))
                    {

                        // A name message is "#name#family#", using Persian letters and spaces
                        // only.
                        if (Regex.IsMatch(message, @"^#[آ-ی ء چ]+#[آ-ی ء چ]+#$"))
                        {
                            var customer = _customerService.GetCustomerOrdersByMobile(mobile);
                            // The name is only set when both name and family are empty; otherwise
                            // the message is dropped without a reply.
                            if (string.IsNullOrWhiteSpace(customer.Name) && string.IsNullOrWhiteSpace(customer.Family))
                            {
                                // Splitting "#a#b#" on "#" gives "", "a", "b", "", so index 1 is
                                // the name and index 2 is the family.
                                customer.Name = message.Split("#")[1];
                                customer.Family = message.Split("#")[2];
                                _customerService.updateNameAndFamilyCustomer(customer);
                                var _sendMessage = _systemMessagesService.GetSystemMessageByCode(12).Message;
                                new SendSms(_configurationService, _smsServiceRepo).Send(_sendMessage, receptors, 0, 1, ref status, ref statusmessage);

                            }
                        }
                        else if (Regex.IsMatch(message, @"^#(0)[0-9]{10}#$"))
                        {

                            // Here the text is "#0…#" with eleven digits, referring someone else's
                            // number.
                            var customer = _customerService.GetCustomerOrdersByMobile(mobile);
                            Customer recomandedCustomer;
                            var notRegistered = true;
                            try
                            {
                                // long.Parse drops the leading zero, so the lookup uses the
                                // ten-digit numeric form. Any exception during the lookup counts
                                // as not registered.
                                recomandedCustomer = _customerService.GetCustomerOrdersByMobile(long.Parse(message.Split("#")[1]));
                                notRegistered = recomandedCustomer == null;
                            }
                            catch (Exception)
                            {
                                notRegistered = true;
                            }
                            if (!notRegistered)
                            {
                                // An already registered number only produces a notice back to the
                                // sender.
                                new SendSms(_configurationService, _smsServiceRepo).Send("همشهری گرامی این شماره قبلا در سیستم ثبت شده است", receptors, 0, 1, ref status, ref statusmessage);

                            }
                            else
                            {
                                var _sendMessage = _systemMessagesService.GetSystemMessageByCode(13).Message;
                                // Message 13 receives the referred number without its leading
                                // zero, the sender's name (only when a family is set), mobile,
                                // buyer limits and QR. It goes to the referred number as typed,
                                // with the zero kept.
                                _sendMessage = string.Format(_sendMessage, long.Parse(message.Split("#")[1]), ((!string.IsNullOrWhiteSpace(customer.Family)) ? (customer.Name + " " + customer.Family + " مالک") : ""), customer.Mobile, customer.QRCode.CustomerType.MinCreditOfBuyer, customer.QRCode.CustomerType.MaxCreditOfBuyer, customer.QRCode.QR);
                                new SendSms(_configurationService, _smsServiceRepo).Send(_sendMessage, new SmsService.ArrayOfString() { message.Split("#")[1] }, 0, 1, ref status, ref statusmessage);
                            }

                        }
                        else
                        {
                            // Any other text containing "#" gets a format-error reply.
                            new SendSms(_configurationService, _smsServiceRepo).Send("فرمت ارسالی صحیح نمی باشد لطفا دوباره امتحان نمایید", receptors, 0, 1, ref status, ref statusmessage);
                        }



                    }
                    else
                    {
                        // Unrecognised text from a known customer gets message 0.
                        new SendSms(_configurationService, _smsServiceRepo).Send(_defaultMessage.Message, receptors, 0, 1, ref status, ref statusmessage);
                    }
                }

            }
            else
            {
                // An unknown sender whose text is exactly five characters and parses as a long,
                // such as "10001", is treated as naming a referring customer's id.
                if (message.Length == 5 && long.TryParse(message, out long id))
                {

                    var recomandedCustomer = _customerService.GetCustomerByIdWithQR(id);
                    // The type comes from configuration record 1 when that record names one;
                    // otherwise the first CustomerType row is used.
                    var customerType = _configurationService.GetConfiguration(1).CustomerTypeId != null ? _configurationService.GetConfiguration(1).CustomerType : _context.CustomerType.FirstOrDefault();
                    if (recomandedCustomer != null)
                    {
                        // The next free number from GenerateNumber2 becomes the QR, the QRID and
                        // the value of the new QRCode row.
                        decimal qr = decimal.Parse(new GenerateQR(_context).GenerateNumber2());
                        // The buyer discount limits are copied from the referrer's customer type,
                        // while the new customer's own type comes from configuration.
                        var customer = new customerCreateVM()
                        {
                            Mobile = mobile,
                            CustomerMaxDiscount = recomandedCustomer.QRCode.CustomerType.MaxCreditOfBuyer,
                            CustomerMinDiscount = recomandedCustomer.QRCode.CustomerType.MinCreditOfBuyer,
                            RecommenderCustomerId = recomandedCustomer.CustomerId,
                            GroupId = null,
                            QRCode = new QRCode()
                            {
                                CustomerTypeId = customerType.CustomerTypeId,
                                QR = qr,
                                Status = true
                            },
                            CustomerTypeId = customerType.CustomerTypeId,
                            CreditAmount = 0,
                            CreateDate = DateTime.Now,
                            HaveCompany = 0,
                            IncreseAmount = 0,
                            QR = qr,
                            QRID = long.Parse(qr.ToString())
                        };
                        // The customer is saved before any SMS is sent, so a later gateway failure
                        // still leaves the customer registered.
                        _customerService.SaveCustomer(customer);
                        var _sendMessage = _systemMessagesService.GetSystemMessageByCode(2).Message;
                        // Message 2 receives an empty name part, the new mobile, the new QR, the
                        // buyer limits and the referrer's name.
                        _sendMessage = string.Format(_sendMessage, "", mobile, qr, recomandedCustomer.QRCode.CustomerType.MinCreditOfBuyer, recomandedCustomer.QRCode.CustomerType.MaxCreditOfBuyer, recomandedCustomer.Name + " " + recomandedCustomer.Family);

                        // The new customer gets message 2 and then message 0. The referrer then
                        // gets message 3 and message 0.
                        new SendSms(_configurationService, _smsServiceRepo).Send(_sendMessage, receptors, 0, 1, ref status, ref statusmessage);

                        new SendSms(_configurationService, _smsServiceRepo).Send(_defaultMessage.Message, receptors, 0, 1, ref status, ref statusmessage);


                        var _sendMessageForRecommended = _systemMessagesService.GetSystemMessageByCode(3).Message;
                        _sendMessageForRecommended = string.Format(_sendMessageForRecommended, recomandedCustomer.Name + " " + recomandedCustomer.Family, recomandedCustomer.Mobile, recomandedCustomer.QRCode.QR, recomandedCustomer.QRCode.CustomerType.MinCreditOfRecommender, recomandedCustomer.QRCode.CustomerType.MaxCreditOfRecommender);

                        new SendSms(_configurationService, _smsServiceRepo).Send(_sendMessageForRecommended, new SmsService.ArrayOfString() { recomandedCustomer.Mobile.ToString() }, 0, 1, ref status, ref statusmessage);
                        new SendSms(_configurationService, _smsServiceRepo).Send(_defaultMessage.Message, new SmsService.ArrayOfString() { recomandedCustomer.Mobile.ToString() }, 0, 1, ref status, ref statusmessage);
                    }
                    else
                    {
                        // An id that matches no customer falls back to a plain welcome, as does
                        // any other text from an unknown sender.
                        wellcomeToClub(mobile);
                    }
                }
                else
                {
                    wellcomeToClub(mobile);
                }
            }



        }

        public void wellcomeToClub(long mobile)
        {
            /// *** خوش آمدگویی **///
            var _sms = _systemMessagesService.GetSystemMessageByCode(1).Message;
            // Fixed value that fills placeholder {1} of message 1, with the mobile in {0}.
            var webLink = "10001";
            var _status = 0;
            string _statusmessage = "";
            _sms = string.Format(_sms, mobile, webLink);

            // Uses its own status variables, so this method can be called on its own.
            new SendSms(_configurationService, _smsServiceRepo).Send(_sms, new SmsService.ArrayOfString() { mobile.ToString() }, 0, 1, ref _status, ref _statusmessage);
        }

        public void wellcomeToClubFromRegisterForm(customerCreateVM customer)
        {
            // Sends the same referral notices as an SMS registration but saves nothing. Without a
            // referrer, or when the referrer id matches no customer, only the welcome is sent.
            if (customer.RecommenderCustomerId != null)
            {
                var _status = 0;
                string _statusmessage = "";
                var _defaultMessage = _systemMessagesService.GetSystemMessageByCode(0);
                var recomandedCustomer = _customerService.GetCustomerById(customer.RecommenderCustomerId.Value);
                var customerType = _configurationService.GetConfiguration(1).CustomerTypeId != null ? _configurationService.GetConfiguration(1).CustomerType : _context.CustomerType.FirstOrDefault();
                if (recomandedCustomer != null)
                {

                    var _sendMessage = _systemMessagesService.GetSystemMessageByCode(2).Message;
                    // The name part is "(name family)" only when both are set; otherwise it is
                    // empty.
                    var customerName = (!string.IsNullOrEmpty(customer.Name) && !string.IsNullOrEmpty(customer.Family) ? ("(" + customer.Name + " " + customer.Family + ")") : "");
                    // The caller must have set customer.QRCode, because its QR fills placeholder
                    // {2}.
                    _sendMessage = string.Format(_sendMessage, customerName, customer.Mobile, customer.QRCode.QR, recomandedCustomer.QRCode.CustomerType.MinCreditOfBuyer, recomandedCustomer.QRCode.CustomerType.MaxCreditOfBuyer, recomandedCustomer.Name + " " + recomandedCustomer.Family);

                    // Same order as the SMS path: the new customer gets message 2 and then message
                    // 0, and the referrer gets message 3 and then message 0.
                    new SendSms(_configurationService, _smsServiceRepo).Send(_sendMessage, new SmsService.ArrayOfString() { customer.Mobile.ToString() }, 0, 1, ref _status, ref _statusmessage);
                    new SendSms(_configurationService, _smsServiceRepo).Send(_defaultMessage.Message, new SmsService.ArrayOfString() { customer.Mobile.ToString() }, 0, 1, ref _status, ref _statusmessage);

                    var _sendMessageForRecommended = _systemMessagesService.GetSystemMessageByCode(3).Message;
                    _sendMessageForRecommended = string.Format(_sendMessageForRecommended, recomandedCustomer.Name + " " + recomandedCustomer.Family, recomandedCustomer.Mobile, recomandedCustomer.QRCode.QR, recomandedCustomer.QRCode.CustomerType.MinCreditOfRecommender, recomandedCustomer.QRCode.CustomerType.MaxCreditOfRecommender);

                    new SendSms(_configurationService, _smsServiceRepo).Send(_sendMessageForRecommended, new SmsService.ArrayOfString() { recomandedCustomer.Mobile.ToString() }, 0, 1, ref _status, ref _statusmessage);
                    new SendSms(_configurationService, _smsServiceRepo).Send(_defaultMessage.Message, new SmsService.ArrayOfString() { recomandedCustomer.Mobile.ToString() }, 0, 1, ref _status, ref _statusmessage);

                }
                else
                {
                    wellcomeToClub(customer.Mobile);
                }
            }
            else
            {
                wellcomeToClub(customer.Mobile);
            }
        }
    }
}
