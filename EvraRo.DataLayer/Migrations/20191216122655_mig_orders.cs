/*
 * The Up/Down half of mig_orders: adds the order and order-detail tables (the program itself
 * makes its whole schema from MyCmsContext at start).
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

namespace EvraRo.DataLayer.Migrations
{
    public partial class mig_orders
    {
        /// <summary>
        /// Creates order before orderdetail, because orderdetail's foreign key points at order; the
        /// customer, users, store and product tables referred to must already exist.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // With IdentityByDefaultColumn, PostgreSQL fills orderid and detailid when an insert
            // gives none but still accepts a given value; etebar is the one nullable amount
            // column.
            migrationBuilder.CreateTable(
                name: "order",
                columns: table => new
                {
                    orderid = table.Column<int>(nullable: false).Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ordersum = table.Column<decimal>(nullable: false),
                    discountbuyer = table.Column<decimal>(nullable: false),
                    discountrecommender = table.Column<decimal>(nullable: false),
                    etebar = table.Column<decimal>(nullable: true),
                    createdate = table.Column<DateTime>(nullable: false),
                    customerid = table.Column<int>(nullable: false),
                    userid = table.Column<int>(nullable: false),
                    storeid = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_order", x => x.orderid);
                    // All three foreign keys cascade: deleting a customer, user or store deletes
                    // that party's orders, and through the key on orderdetail their detail rows
                    // too.
                    table.ForeignKey("fk_order_customer_customerid", x => x.customerid, "customer", "customerid", onDelete: ReferentialAction.Cascade);
                    table.ForeignKey("fk_order_users_userid", x => x.userid, "users", "userid", onDelete: ReferentialAction.Cascade);
                    table.ForeignKey("fk_order_store_storeid", x => x.storeid, "store", "storeid", onDelete: ReferentialAction.Cascade);
                });

            // carid and varantyexpiredate are nullable and carid has no foreign key, so a detail
            // may have no car and any car number is accepted.
            migrationBuilder.CreateTable(
                name: "orderdetail",
                columns: table => new
                {
                    detailid = table.Column<int>(nullable: false).Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    orderid = table.Column<int>(nullable: false),
                    productid = table.Column<int>(nullable: false),
                    carid = table.Column<int>(nullable: true),
                    varantyexpiredate = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_orderdetail", x => x.detailid);
                    // Deleting an order deletes its detail rows.
                    table.ForeignKey("fk_orderdetail_order_orderid", x => x.orderid, "order", "orderid", onDelete: ReferentialAction.Cascade);
                    // Deleting a product also deletes every detail row that names it, while the
                    // orders those rows belonged to remain.
                    table.ForeignKey("fk_orderdetail_product_productid", x => x.productid, "product", "productid", onDelete: ReferentialAction.Cascade);
                });
        }

        /// <summary>
        /// Drops the tables in the reverse order of Up, since order cannot be dropped while
        /// orderdetail's foreign key still refers to it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "orderdetail");
            migrationBuilder.DropTable(name: "order");
        }
    }
}
