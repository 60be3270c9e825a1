/*
 * Before each action runs, picks the culture id for the request and passes it to SessionManager.
 */
using System.Web.Mvc;
using System.Configuration;

namespace MultiLanguage.Controllers
{
    public class BaseController : Controller
    {
        /// <summary>
        /// Fires whenever an action execution occurs in child controllers
        /// </summary>
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
        }

        protected override void ExecuteCore()
        {
            int cultureId = 0;
            if (Session == null || Session["CurrentCulture"] == null)
            {
                // If the Culture setting is missing or not an integer, TryParse leaves 0, and that
                // 0 is stored so later requests in the session reuse it.
                int.TryParse(ConfigurationManager.AppSettings["Culture"], out cultureId);
                Session["CurrentCulture"] = cultureId;
            }
            else
            {
                cultureId = (int)Session["CurrentCulture"];
            }
            SessionManager.CurrentCulture = cultureId;
            base.ExecuteCore();
        }

        /// <summary>
        /// Returning true makes MVC use the synchronous ExecuteCore path, which is where the
        /// culture setup above runs.
        /// </summary>
        protected override bool DisableAsyncSupport
        {
            get { return true; }
        }
    }
}
