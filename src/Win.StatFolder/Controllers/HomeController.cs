/*
 * Serves three pages: Index and About render views named after their actions, while Stat renders
 * the Privacy view by name.
 */
using Microsoft.AspNetCore.Mvc;

namespace Win.StatFolder.Controllers
{
    public class HomeController : Controller
    {
        public IActionResult Index()
        {
            // View() finds its view by action name, so renaming an action also needs a matching
            // view.
            return View();
        }
        public IActionResult About()
        {
            return View();
        }
        // The stat page is the compiled Privacy view.
        public IActionResult Stat()
        {
            return View("Privacy");
        }
    }
}
