/*
 * Loads one page of orders, optionally for a single employee, along with the three latest orders
 * and the pager figures, into a MyModel for the view. Every query runs before the context is
 * disposed.
 */
using System.Linq;
using System.Web.Mvc;
using Webdiyer.Mvc3Demo.Models;

namespace Mvc3Demo.Controllers
{
    public class OrdersController : Controller
    {
        public const int PageSize = 4;

        public ActionResult CustomRoutePaging(int? employeeId, int pageIndex)
        {
            using (var db = new OrderEntities())
            {
                IQueryable<Order> orders = db.Orders;
                if (employeeId.HasValue)
                {
                    orders = orders.Where(o => o.EmployeeID == employeeId);
                }
                // pageIndex counts from 1, so page 2 skips (2-1)*4 = 4 orders and takes the next
                // 4. TotalItemCount counts the whole filtered set, not just the page.
                return View(new MyModel
                {
                    PagedOrders = orders.OrderBy(o => o.OrderID).Skip((pageIndex - 1) * PageSize).Take(PageSize).ToList(),
                    LatestOrders = orders.OrderByDescending(o => o.OrderDate).Take(3).ToList(),
                    CurrentPageIndex = pageIndex,
                    PageSize = PageSize,
                    TotalItemCount = orders.Count()
                });
            }
        }
    }
}
