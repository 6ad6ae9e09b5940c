using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

public class SiteTests
{
    static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };

    static string Get(string path, HttpStatusCode status = HttpStatusCode.OK)
    {
        var response = Client.GetAsync(path).Result;
        Assert.Equal(status, response.StatusCode);
        return response.Content.ReadAsStringAsync().Result;
    }

    static int[] Numbers(string html, string pattern) => Regex.Matches(html, pattern).Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();

    [Fact]
    public void HomePageLinksIntoOrdersPaging()
    {
        Assert.Contains("href=\"/Orders/CustomRoutePaging/employee_5/page_1\"", Get("/"));
    }
}
