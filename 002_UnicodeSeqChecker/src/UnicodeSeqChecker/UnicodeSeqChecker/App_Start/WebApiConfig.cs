/*
 * Maps the check_unisequence URLs to SequenceController, with the action chosen by HTTP method.
 * The route with a trailing {state} segment is tried first and passes that segment as the state
 * argument.
 */
using System.Web.Http;

namespace UnicodeSeqChecker
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
               name: "AutoApi",
               routeTemplate: "api/check_unisequence/{state}",
               defaults: new { controller = "Sequence", id = RouteParameter.Optional }
           );

            config.Routes.MapHttpRoute(
               name: "DefaultApi",
               routeTemplate: "api/check_unisequence",
               defaults: new { controller = "Sequence", id = RouteParameter.Optional }
           );
        }
    }
}
