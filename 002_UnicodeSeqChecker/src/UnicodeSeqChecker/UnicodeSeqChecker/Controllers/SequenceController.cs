/*
 * Web API endpoint that runs UnicodeSeqChecker on a POST body and returns the result as UTF-8
 * plain text with status 200. Without a state segment, errors are marked with angle brackets. With
 * state auto, the text is auto-corrected and errors are dropped. Any other state gets 405 and no
 * body.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using UnicodeSeqChecker.Class;

namespace UnicodeSeqChecker.Controllers
{
    public class SequenceController : ApiController
    {
        [ActionName("Post")]
        public HttpResponseMessage Post()
        {
            // .Result blocks the request thread until the whole body has been read as a string.
            string requestContent = Request.Content.ReadAsStringAsync().Result;

            UnicodeSeqChecker.Class.UnicodeSeqChecker checker = new UnicodeSeqChecker.Class.UnicodeSeqChecker();

            string resultSentence = checker.CheckSyntax(requestContent,false);

            HttpResponseMessage result = new HttpResponseMessage(HttpStatusCode.OK);
            result.Content = new StringContent(resultSentence, System.Text.Encoding.UTF8, "text/plain");

            checker = null;

            return result;
        }

        [ActionName("Post")]
        public HttpResponseMessage Post(string state)
        {
            
              // Equals is case-sensitive, so AUTO or Auto gets 405.
              if (state.Equals("auto"))
              {
                  string requestContent = Request.Content.ReadAsStringAsync().Result;

                  UnicodeSeqChecker.Class.UnicodeSeqChecker checker = new UnicodeSeqChecker.Class.UnicodeSeqChecker();

                  string resultSentence = checker.CheckSyntax(requestContent, true);

                  HttpResponseMessage result = new HttpResponseMessage(HttpStatusCode.OK);
                  result.Content = new StringContent(resultSentence, System.Text.Encoding.UTF8, "text/plain");

                  checker = null;

                  return result;

              }
              else
              {
                  HttpResponseMessage result = new HttpResponseMessage(HttpStatusCode.MethodNotAllowed);
                  return result;
              }    
        }
    }
}
