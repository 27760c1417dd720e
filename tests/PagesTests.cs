using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Coins.Web.Tests
{
    public class PagesTests : BunitContext
    {
        public PagesTests()
        {
            JSInterop.Setup<string>("data").SetResult("[{\"Id\":6},{\"Id\":7}]");
        }

        [Fact]
        public void AppRoutesHomeTransactionsAndNotFound()
        {
            var app = Render<App>();
            Assert.Equal("Coins", app.Find("h1").TextContent);
            Assert.Equal(2, app.FindAll("nav a").Count);
            var navigation = Services.GetRequiredService<NavigationManager>();
            navigation.NavigateTo("transactions");
            Assert.Equal("Transactions", app.Find("h1").TextContent);
            navigation.NavigateTo("nowhere");
            Assert.Contains("nothing at this address", app.Markup);
        }
    }
}
