/*
 * Requests each page through the shared program and checks that it holds its view's marker and the
 * layout's jQuery script tag, and that the script itself is served. It then switches Factory.Langs
 * to show that both the page labels and the about page's language follow it.
 */
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Win.StatFolder.Lang;
using Xunit;

namespace Win.StatFolder.Tests
{
    [Collection("App")]
    public class PagesTests
    {
        private readonly WebApplicationFactory<Program> factory;

        public PagesTests(WebApplicationFactory<Program> factory)
        {
            this.factory = factory;
        }

        [Theory]
        [InlineData("/", "id=\"btnSave\"")]
        [InlineData("/home/stat", "id=\"btn_start\"")]
        [InlineData("/home/about", "id=\"showEnglish\"")]
        [InlineData("/stat", "id=\"useSizeSort\"")]
        public async Task PageAnswersItsViewInsideTheLayout(string url, string viewContent)
        {
            var client = factory.CreateClient();
            var html = await client.GetStringAsync(url);

            // This tag comes from the layout, so finding it shows the view was rendered inside the
            // layout.
            Assert.Contains("<script src=\"/lib/jquery/jquery.min.js\"></script>", html);
            Assert.Contains(viewContent, html);
            var jquery = await client.GetAsync("/lib/jquery/jquery.min.js");
            Assert.Equal(200, (int)jquery.StatusCode);
        }

        [Fact]
        public async Task LabelsFollowTheLanguage()
        {
            var client = factory.CreateClient();
            // Langs is static and shared, so it is saved here and restored in finally even if an
            // assert fails.
            var langs = Factory.Langs;
            try
            {
                Factory.Langs = LangType.English;
                Assert.Contains("<title>Config</title>", await client.GetStringAsync("/"));
                Assert.Contains("var lang = \"English\";", await client.GetStringAsync("/home/about"));

                Factory.Langs = LangType.Chinese;
                // The title's non-ASCII text is HTML-encoded when the page is rendered, so the
                // expected text is encoded the same way.
                Assert.Contains("<title>" + HtmlEncoder.Default.Encode("设置") + "</title>", await client.GetStringAsync("/"));
                Assert.Contains("var lang = \"Chinese\";", await client.GetStringAsync("/home/about"));
            }
            finally
            {
                Factory.Langs = langs;
            }
        }
    }
}
