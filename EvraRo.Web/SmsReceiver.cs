/*
 * The SMS bot's receive loop: every few seconds it fetches the messages that reached the service
 * line at the gateway and hands each sender and text to ISmsActions.CheckSMS.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using EvraRo.Core.Senders;
using EvraRo.Core.Services.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace EvraRo.Web
{
    /// <summary>
    /// Added as a hosted service only when a gateway address is configured, and runs for the life
    /// of the app.
    /// </summary>
    public class SmsReceiver : BackgroundService
    {
        /// <summary>
        /// The hosted service lives as long as the app, so scoped services such as the data context
        /// are taken from a fresh scope each time instead of being injected.
        /// </summary>
        private readonly IServiceScopeFactory _scopeFactory;
        private readonly ILogger<SmsReceiver> _logger;
        private readonly string _lineNumber;
        private readonly TimeSpan _interval;

        public SmsReceiver(IServiceScopeFactory scopeFactory, IConfiguration configuration, ILogger<SmsReceiver> logger)
        {
            _scopeFactory = scopeFactory;
            _logger = logger;
            _lineNumber = configuration["SmsGateway:LineNumber"];
            // Defaults to 5 seconds when SmsGateway:IntervalSeconds is missing; the wait follows
            // each poll, so polls are the interval plus the work time apart.
            _interval = TimeSpan.FromSeconds(configuration.GetValue("SmsGateway:IntervalSeconds", 5));
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    using var scope = _scopeFactory.CreateScope();
                    var services = scope.ServiceProvider;
                    int status = 0;
                    string statusmessage = "";
                    var received = new SendSms(services.GetRequiredService<IConfigurationService>(), services.GetRequiredService<ISmsServiceRepo>())
                        .Recive(_lineNumber, 0, ref status, ref statusmessage);
                    // A null result from Recive is treated as no messages.
                    foreach (var sms in received ?? new())
                    {
                        try
                        {
                            // Each message gets its own scope, so state from one message's
                            // handling is not carried into the next.
                            using var smsScope = _scopeFactory.CreateScope();
                            // long.Parse throws on a sender that is not all digits; the catch
                            // below logs it and the loop goes on to the next message.
                            smsScope.ServiceProvider.GetRequiredService<ISmsActions>().CheckSMS(long.Parse(sms.sender), sms.message);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, "SMS from {Sender} could not be answered", sms.sender);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed gateway read is logged and the loop still waits and polls again.
                    _logger.LogError(ex, "SMS gateway could not be read");
                }
                // ContinueWith swallows the cancelled delay at shutdown, so the loop ends by its
                // while check instead of by an exception.
                await Task.Delay(_interval, stoppingToken).ContinueWith(_ => { });
            }
        }
    }
}
