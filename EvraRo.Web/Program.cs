/*
 * The web program's start: EF Core on PostgreSQL, the Core library's services, cookie sign-in at
 * /Login, MVC with views, the npm scripts under /lib, the schema and seed made at start, and the
 * SMS bot's receive loop when a gateway is set.
 */
using System;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using EvraRo.Core.Senders;
using EvraRo.Core.Services;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.Web;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.WebEncoders;

// The code stores DateTime.Now as it is, in timestamp columns without time zone.
AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddDbContext<MyCmsContext>(options => options
    .UseNpgsql(builder.Configuration.GetConnectionString("MyCmsContext"))
    .UseLowerCaseNamingConvention());

builder.Services.AddScoped<ICarService, CarService>();
builder.Services.AddScoped<IConfigurationService, ConfigurationService>();
builder.Services.AddScoped<ICreditService, CreditService>();
builder.Services.AddScoped<ICustomerService, CustomerService>();
builder.Services.AddScoped<ICustomerTypeService, CustomerTypeService>();
builder.Services.AddScoped<IFundService, FundService>();
builder.Services.AddScoped<IOrderService, OrderService>();
builder.Services.AddScoped<IPermissionService, PermissionService>();
builder.Services.AddScoped<IProductService, ProductService>();
builder.Services.AddScoped<IQRCodeService, QRCodeService>();
builder.Services.AddScoped<ISmsServiceRepo, SmsServiceRepo>();
builder.Services.AddScoped<IStoreService, StoreService>();
builder.Services.AddScoped<ISystemMessagesService, SystemMessagesService>();
builder.Services.AddScoped<IUserService, UserService>();
builder.Services.AddScoped<ISmsActions, SmsActions>();

SendSms.GatewayAddress = builder.Configuration["SmsGateway:Address"];
SendEmail.Host = builder.Configuration["Smtp:Host"];
SendEmail.Port = builder.Configuration.GetValue<int>("Smtp:Port");
if (!string.IsNullOrEmpty(SendSms.GatewayAddress))
{
    builder.Services.AddHostedService<SmsReceiver>();
}

builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
    .AddCookie(options =>
    {
        options.LoginPath = "/Login";
        options.LogoutPath = "/Logout";
    });
builder.Services.AddControllersWithViews();
// Persian text is written as it is, not as character references.
builder.Services.Configure<WebEncoderOptions>(options => options.TextEncoderSettings = new TextEncoderSettings(UnicodeRanges.All));

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<MyCmsContext>().Database.EnsureCreated();
}

app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/lib"
});
app.UseRouting();
app.UseAuthentication();
app.UseAuthorization();
app.MapControllerRoute("default", "{controller=Fund}/{action=Index}/{id?}");

app.Run();

public partial class Program
{
}
