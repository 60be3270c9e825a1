/*
 * A Web API endpoint that reads the raw request body as text, runs it through CheckSyntax, and
 * returns the marked result as UTF-8 plain text with status 200.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Text; 



namespace MultiLanguage.Controllers
{
    public class SyntaxController : ApiController 
    {
        [ActionName("Post")]
        public HttpResponseMessage Post()
        {
            // Blocks on Result until the whole body has been read.
            string content = Request.Content.ReadAsStringAsync().Result; 

            Class.SyntaxChecker checker = new Class.SyntaxChecker();
            string result = checker.CheckSyntax(content);

            var response = new HttpResponseMessage(HttpStatusCode.OK);
            response.Content = new StringContent(result, Encoding.UTF8, "text/plain");
            checker = null;

            return response;
        }
    }
}
