using System;
using System.Web.Mvc;
using System.Web.Routing;

namespace Mvc3Demo
{
    // Note: For instructions on enabling IIS6 or IIS7 classic mode, 
    // visit http://go.microsoft.com/?LinkId=9394801

    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            // Unhandled action exceptions render the shared Error view, but only when custom
            // errors are switched on.
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Handler requests such as .axd resources bypass MVC routing and go straight to their
            // handlers.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Added before Default, so that links built from paging route values take this URL form
            // instead of Default's query string. Page 1 is used when pageIndex is absent.
            routes.MapRoute("Paging",//路由名称
            "{controller}/{action}/employee_{employeeId}/page_{pageIndex}",//带参数的URL
            new {controller="Orders",action="CustomRoutePaging",pageIndex=1,employeeId=UrlParameter.Optional}   
           //参数默认值
            );
            routes.MapRoute(
                "Default",                                              // 路由名称
                "{controller}/{action}/{id}",                           // 带有参数的 URL
                new { controller = "Home", action = "Index", id = UrlParameter.Optional }  // 参数默认值
            );
        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
