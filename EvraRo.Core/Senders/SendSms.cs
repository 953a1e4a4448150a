/*
 * Wraps a SOAP SMS gateway client. Send passes a message and recipients to the gateway, and Recive
 * fetches incoming messages for a line number. Each one writes a row through ISmsServiceRepo when
 * configuration record 1 enables that kind of logging. The client is built in the constructor from
 * the static GatewayAddress, so that value must be set before instances are created. The status
 * and statusmessage ref parameters carry the gateway's reply back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Enteties.SMS;
using EvraRo.DataLayer.Enteties.Configuration;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Car;
using Microsoft.EntityFrameworkCore;
using EvraRo.Core.Generator;
using System.Text.RegularExpressions;
using EvraRo.DataLayer.Enteties.Customer;
using EvraRo.Core.DTOs.Customer;
using EvraRo.DataLayer.Enteties.QRCode;

namespace EvraRo.Core.Senders
{
    public class SendSms
    {
        /// <summary>
        /// The gateway's address from the program's settings; empty keeps the client's built-in one.
        /// </summary>
        public static string GatewayAddress;

        SmsService.v1SoapClient smsService;

        string apikey = "YOUR_SMS_API_KEY";
        SmsService.ArrayOfString receptorsNumbers = new SmsService.ArrayOfString() { "09000000000" };
        /// <summary>
        /// Every message sent through this class uses this sender line, and the same value is
        /// stored in the log row.
        /// </summary>
        string sender = "10000000000000";//خط خدماتي

        IConfigurationService _configurationService;
        ISmsServiceRepo _smsServiceRepo;
        public SendSms(IConfigurationService configurationService, ISmsServiceRepo smsServiceRepo)
        {
            // An empty GatewayAddress keeps the endpoint built into the generated client;
            // otherwise the given address replaces it.
            smsService = string.IsNullOrEmpty(GatewayAddress) ? new SmsService.v1SoapClient(SmsService.v1SoapClient.EndpointConfiguration.v1Soap)
                : new SmsService.v1SoapClient(SmsService.v1SoapClient.EndpointConfiguration.v1Soap, GatewayAddress);
            _configurationService = configurationService;
            _smsServiceRepo = smsServiceRepo;
        }
        
        /// <summary>
        /// unixdate and msgmode are passed through unchanged to the gateway and to the log row.
        /// </summary>
        public SmsService.ArrayOfLong Send(string message,SmsService.ArrayOfString to, long unixdate , int msgmode ,ref int status , ref string statusmessage)
        {
            try
            {
                // A null recipient list sends nothing and returns an empty id array.
                if (to == null)
                    return new SmsService.ArrayOfLong();
                // Only the first recipient is checked. It must be 11 digits starting with 0 or 10
                // digits starting with 9; any other first number skips the gateway and returns an
                // empty array, whatever the later entries are.
                if (Regex.IsMatch(to.First().ToString(), @"^(0)[0-9]{10}$") || Regex.IsMatch(to.First().ToString(), @"^(9)[0-9]{9}$"))
                {
                    var result = smsService.SendSimpleByApikey(apikey, sender,message,to, unixdate, msgmode,ref status, ref statusmessage);
                    // Configuration is read after the gateway call, so the log row holds the
                    // status and ids the gateway returned. Recipients and ids are each joined with
                    // commas.
                    var _smsOption = _configurationService.GetConfiguration(1);
                    if(_smsOption.SaveSendSmsInDb)
                    {
                        _smsServiceRepo.SaveSendSmsToDb(new SendSmsTBl()
                        {
                            to= string.Join(",", to),
                            CreateTime = DateTime.Now,
                            message = message,
                            msgmode = msgmode,
                            sender= sender,
                            status=status,
                            result=string.Join(",", result),
                            statusmessage=statusmessage,
                            unixdate=unixdate
                        });
                    }
                    return result;
                }
                return new SmsService.ArrayOfLong();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<SmsService.ApiReceive> Recive(string lineNumber, short isread ,ref int status, ref string statusmessage)
        {
            try
            {
                var result = smsService.ReceiveByApikey(apikey, lineNumber, isread, ref status, ref statusmessage);
                var _smsOption = _configurationService.GetConfiguration(1);
                // The logging flag and the null check sit in the loop condition, so a disabled
                // flag or a null reply saves nothing, while the gateway result is still returned.
                for (int i = 0; _smsOption.SaveReciveSmsInDb && result != null && i < result.Count; i++)
                {
                    _smsServiceRepo.SaveReciveSmsToDb(new ReciveSmsTBl()
                    {
                        CreateTime = DateTime.Now,
                        statusmessage=statusmessage,
                        status=status,
                        isread=isread,
                        lineNumber=lineNumber,
                        message= result[i].message,
                        messageid=result[i].messageid,
                        receptor=result[i].receptor,
                        date=result[i].date,
                        sender=result[i].sender
                    });
                }
                // The result can be null if the gateway returns no list; callers must allow for
                // that.
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
