/*
 * Binds the fixed URL api/check_unisequence to the Syntax controller; Web API picks its Post
 * action by HTTP method.
 */
using System.Web.Http;

namespace MultiLanguage
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/check_unisequence",
                defaults: new { controller = "Syntax", syntax = RouteParameter.Optional });
        }
    }
}
