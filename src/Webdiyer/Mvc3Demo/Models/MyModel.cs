/*
 * Carries one page of orders, a second list of latest orders, and the current page index, page
 * size and total item count as an IPagedList.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Webdiyer.Mvc3Demo.Models
{
    public class MyModel:Webdiyer.WebControls.Mvc.IPagedList
    {
        public List<Order> PagedOrders { get; set; }
        public List<Order> LatestOrders { get; set; }
        public int CurrentPageIndex { get; set; }
        public int PageSize { get; set; }
        public int TotalItemCount { get; set; }
    }
}
