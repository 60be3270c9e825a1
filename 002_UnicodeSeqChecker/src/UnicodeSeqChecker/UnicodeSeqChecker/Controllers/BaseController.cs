/*
 * Before each action runs, takes a culture ID from the session or, on first use, from the Culture
 * app setting, caches it in the session and passes it to SessionManager.CurrentCulture.
 */
using System.Configuration;
using System.Web;
using System.Web.Mvc;

namespace UnicodeSeqChecker.Controllers
{
    public class BaseController : Controller
    {
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
        }

        protected override void ExecuteCore()
        {
            int cultureID = 0;
            if (Session != null && Session["CurrentCulture"] != null)
            {
                cultureID = (int)Session["CurrentCulture"];
            }
            else
            {
                // A missing or non-integer setting leaves cultureID at 0, and that 0 is cached.
                int.TryParse(ConfigurationManager.AppSettings["Culture"], out cultureID);
                Session["CurrentCulture"] = cultureID;
            }
            SessionManager.CurrentCulture = cultureID;

            base.ExecuteCore();
        }

        /// <summary>
        /// MVC calls the ExecuteCore override only when async support is disabled, so without this
        /// the culture code above would not run.
        /// </summary>
        protected override bool DisableAsyncSupport
        {
            get { return true; }
        }
    }
}
