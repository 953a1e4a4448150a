using EvraRo.DataLayer.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace EvraRo.DataLayer.Migrations
{
    [DbContext(typeof(MyCmsContext))]
    [Migration("20191216122655_mig_orders")]
    public partial class mig_orders : Migration
    {
    }
}
