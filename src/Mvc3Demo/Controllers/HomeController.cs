/*
 * Answers the site's root path by rendering the Index view with no model.
 */
using System.Web.Mvc;

namespace Mvc3Demo.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
