/*
 * Runs both data contexts against the sample order database. The Entity Framework OrderEntities is
 * tested for LINQ queries, an insert, a duplicate-key failure and the paging procedure. The LINQ
 * to SQL MvcPagerSampleDataContext is tested over a StandInConnection. The asserted IDs rest on
 * the seeded rows.
 */
using System.Configuration;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Objects;
using System.Linq;
using Stubs;
using Webdiyer.Mvc3Demo.Models;
using Webdiyer.MvcPagerDemo.Models;
using Xunit;

public class DataContextTests
{
    [Fact]
    public void OrderEntitiesQueriesOrders()
    {
        using (var db = new OrderEntities())
        {
            var orders = db.Orders.Where(o => o.EmployeeID == 4);
            // Employee 4 has six orders; Skip(1).Take(3) drops the lowest, 10250, and keeps the
            // next three.
            Assert.Equal(new[] { 10252, 10257, 10259 }, orders.OrderBy(o => o.OrderID).Skip(1).Take(3).Select(o => o.OrderID).ToArray());
            Assert.Equal(6, orders.Count());
        }
    }

    [Fact]
    public void OrderEntitiesAddsOrder()
    {
        using (var db = new OrderEntities())
        {
            var order = Order.CreateOrder(11000);
            order.CustomerID = "RATTC";
            order.EmployeeID = 7;
            order.Freight = 55.12m;
            order.ShipCity = "Albuquerque";
            db.AddToOrders(order);
            db.SaveChanges();
        }
        using (var db = new OrderEntities())
        {
            var order = db.Orders.Single(o => o.EmployeeID == 7);
            // OrderDate was never set on the new order, so it must read back as null.
            Assert.Equal(new object[] { 11000, "RATTC", 55.12m, "Albuquerque", null }, new object[] { order.OrderID, order.CustomerID, order.Freight, order.ShipCity, order.OrderDate });
        }
    }

    [Fact]
    public void OrderEntitiesRejectsTakenKey()
    {
        using (var db = new OrderEntities())
        {
            db.AddToOrders(Order.CreateOrder(10248));
            // The key is already taken, so the insert breaks the primary key and SaveChanges
            // surfaces that as UpdateException.
            Assert.Throws<UpdateException>(() => db.SaveChanges());
        }
    }

    [Fact]
    public void OrderEntitiesPagesThroughProcedure()
    {
        using (var db = new OrderEntities())
        {
            Assert.Equal(new[] { 10249, 10250, 10251 }, db.GetPagedOrders(2, 4).Select(o => o.OrderID).ToArray());
            var page = db.GetPagedOrders(13, 20, MergeOption.NoTracking).ToList();
            // IDs from 11000 up are left out, so the check holds whether or not the order added by
            // the insert test is present.
            Assert.Equal(new[] { 10260, 10261 }, page.Where(o => o.OrderID < 11000).Select(o => o.OrderID));
            // With MergeOption.NoTracking the context does not attach the returned entities, so
            // each one reports Detached.
            Assert.All(page, o => Assert.Equal(System.Data.Entity.EntityState.Detached, o.EntityState));
            // A null first argument gives no rows rather than an error.
            Assert.Empty(db.GetPagedOrders(null, 4));
        }
    }

    [Fact]
    public void SampleDataContextQueriesAndPagesOrders()
    {
        // LINQ to SQL is handed the Npgsql-backed StandInConnection directly, built from the
        // tests' own connection string.
        var connection = new StandInConnection(ConfigurationManager.ConnectionStrings["NORTHWNDConnectionString"].ConnectionString);
        using (var db = new MvcPagerSampleDataContext(connection))
        {
            Assert.Equal(new[] { 10251, 10253, 10256 }, db.Orders.Where(o => o.EmployeeID == 3).OrderBy(o => o.OrderID).Select(o => o.OrderID).ToArray());
            Assert.Equal(new[] { "VINET", "TOMSP" }, db.GetPagedOrders(1, 2).Select(o => o.CustomerID).ToArray());
        }
    }
}
