/*
 * Checks the site over HTTP through one shared HttpClient, and also checks the registered routes
 * in process. Get fails the test on an unexpected status and returns the body. Numbers pulls the
 * integers captured by a regex out of that HTML, so page contents can be compared as arrays.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Routing;
using Xunit;

public class SiteTests
{
    static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };

    static string Get(string path, HttpStatusCode status = HttpStatusCode.OK)
    {
        // .Result blocks on the async call, so each test's requests run one after another.
        var response = Client.GetAsync(path).Result;
        Assert.Equal(status, response.StatusCode);
        return response.Content.ReadAsStringAsync().Result;
    }

    /// <summary>
    /// Group 1 of each pattern must capture digits, or int.Parse throws; matches come back in page
    /// order.
    /// </summary>
    static int[] Numbers(string html, string pattern) => Regex.Matches(html, pattern).Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();

    [Fact]
    public void HomePageLinksIntoOrdersPaging()
    {
        Assert.Contains("href=\"/Orders/CustomRoutePaging/employee_5/page_1\"", Get("/"));
    }

    [Fact]
    public void PagesShowEmployeeOrdersLatestOrdersAndPageLinks()
    {
        var first = Get("/Orders/CustomRoutePaging/employee_4/page_1");
        Assert.Equal(new[] { 10250, 10252, 10257, 10259 }, Numbers(first, @"<tr><td>(\d+)</td>"));
        // The latest list is ordered by date, so the IDs are sorted before the comparison.
        Assert.Equal(new[] { 10259, 10260, 10261 }, Numbers(first, @"<li>(\d+):").OrderBy(n => n));
        // The current page is shown as a span rather than a link, so page 1's links hold only page
        // 2.
        Assert.Contains("<span>1</span>", first);
        Assert.Equal(new[] { 2 }, Numbers(first, @"href=""/Orders/CustomRoutePaging/employee_4/page_(\d+)"""));
        var second = Get("/Orders/CustomRoutePaging/employee_4/page_2");
        // Page 2 of employee 4's six orders, at four per page, holds the last two.
        Assert.Equal(new[] { 10260, 10261 }, Numbers(second, @"<tr><td>(\d+)</td>"));
        Assert.Equal(new[] { 1 }, Numbers(second, @"href=""/Orders/CustomRoutePaging/employee_4/page_(\d+)"""));
    }

    [Fact]
    public void PagingRouteValuesMakeThePagingUrl()
    {
        var routes = new RouteCollection();
        // RegisterRoutes fills a fresh collection, so the route table is checked without the web
        // host.
        Mvc3Demo.MvcApplication.RegisterRoutes(routes);
        // GetVirtualPath reads the request's ApplicationPath and the response's
        // ApplyAppPathModifier, which this Context supplies as the root and as an unchanged path.
        var context = new Context();
        var values = new RouteValueDictionary(new { controller = "Orders", action = "CustomRoutePaging", employeeId = 4, pageIndex = 2 });
        Assert.Equal("/Orders/CustomRoutePaging/employee_4/page_2", routes.GetVirtualPath(new RequestContext(context, new RouteData()), values).VirtualPath);
    }

    // A System.Web HttpContext would point this process's ConfigurationManager at web.config, away from the tests' own config.
    class Context : HttpContextBase
    {
        public override HttpRequestBase Request { get; } = new Request();
        public override HttpResponseBase Response { get; } = new Response();
    }

    class Request : HttpRequestBase { public override string ApplicationPath => "/"; }

    class Response : HttpResponseBase { public override string ApplyAppPathModifier(string virtualPath) => virtualPath; }

    [Fact]
    public void BadPageValueShowsErrorView()
    {
        // A non-numeric page number must end in a 500 that renders the error view.
        Assert.Contains("Sorry, an error occurred", Get("/Orders/CustomRoutePaging/employee_5/page_x", HttpStatusCode.InternalServerError));
    }
}
