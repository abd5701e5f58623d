/*
 * Requests the root page and checks it holds the main heading and the layout's links to the
 * services and support pages.
 */
using Xunit;

namespace Calvoro.Tests
{
    public class HomeTests
    {
        [Fact]
        public void RootShowsTheHomePageWithTheLayoutLinks()
        {
            var page = new Site().GetText("/");
            Assert.Contains("<h1>Calvoro</h1>", page);
            Assert.Contains("href=\"/services\"", page);
            Assert.Contains("href=\"/support\"", page);
        }
    }
}
