using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Xunit;

namespace UnicodeSeqChecker.Tests
{
    public class SequenceApiTests
    {
        private static async Task<HttpResponseMessage> PostAsync(string path, string text, Action<HttpConfiguration> register = null)
        {
            var config = new HttpConfiguration();
            (register ?? UnicodeSeqChecker.WebApiConfig.Register)(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                return await client.PostAsync("http://localhost/" + path, new StringContent(text));
            }
        }

        [Fact]
        public async Task CheckMarksMisplacedSign()
        {
            var response = await PostAsync("api/check_unisequence", "ாக");
            Assert.Equal("<ா>க", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task AutoCorrectsText()
        {
            var response = await PostAsync("api/check_unisequence/auto", "ாக");
            Assert.Equal("க", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task MultiLanguageRouteReachesSyntaxController()
        {
            var response = await PostAsync("api/check_unisequence", "ாக", MultiLanguage.WebApiConfig.Register);
            Assert.Equal(" <ா>க", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task OtherWordIsMethodNotAllowed()
        {
            var response = await PostAsync("api/check_unisequence/other", "ாக");
            Assert.Equal(HttpStatusCode.MethodNotAllowed, response.StatusCode);
        }
    }
}
