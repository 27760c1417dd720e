/*
 * Drives the app's pages with bUnit against a faked browser. JS calls for "data" return two stored
 * transactions with Id 6 and 7, and all localStorage.setItem calls are recorded in save. Each test
 * acts through a page's inputs and buttons, then checks its markup or what the page wrote.
 */
using Bunit;
using Coins.Web.Models;
using Coins.Web.Pages;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using Xunit;

namespace Coins.Web.Tests
{
    public class PagesTests : BunitContext
    {
        private readonly JSRuntimeInvocationHandler save;

        public PagesTests()
        {
            JSInterop.Setup<string>("data").SetResult("[{\"Id\":6},{\"Id\":7}]");
            // The matcher accepts any arguments, so every write lands in this one handler;
            // SetVoidResult lets those calls complete.
            save = JSInterop.SetupVoid("localStorage.setItem", _ => true);
            save.SetVoidResult();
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

        [Fact]
        public void HomePageRefusesBadInput()
        {
            var page = Render<Index>();
            page.FindAll("input")[1].Change("1b");
            page.FindAll("button")[0].Click();
            Assert.Contains("Both a name", page.Markup);
            page.Find("textarea").Change("A,1a,0.25\nB,1b");
            page.FindAll("button")[1].Click();
            Assert.Contains("Line 2", page.Markup);
            // Neither rejected action may reach localStorage.
            Assert.Empty(save.Invocations);
        }

        [Fact]
        public void HomePageSavesCsvAndForm()
        {
            // German culture writes 0,25 with a comma; the check on saved[2] shows the CSV amount
            // is still read with a dot.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            var page = Render<Index>();
            // The CRLF endings and the blank line must be skipped, leaving records A and B.
            page.Find("textarea").Change("A,1a,0.25\r\n\r\nB,1b,1.5");
            page.FindAll("button")[1].Click();
            page.FindAll("input")[0].Change("C");
            page.FindAll("input")[1].Change("1c");
            page.FindAll("button")[0].Click();

            // The last setItem call carries the whole list as JSON in its second argument.
            var saved = JsonSerializer.Deserialize<TransactionVM[]>((string)save.Invocations.Last().Arguments[1]);
            // Ids 8 to 10 follow the stored 6 and 7 in input order: A, B, then C.
            Assert.Equal(new[] { 6L, 7L, 8L, 9L, 10L }, saved.Select(t => t.Id));
            Assert.Equal(0.25m, saved[2].BtcAmount);
            // The form is cleared after a successful add.
            Assert.Null(page.FindAll("input")[0].GetAttribute("value"));
            Assert.Equal(6, page.FindAll("tr").Count);
        }

        [Fact]
        public void TransactionsPageListsWhatWasSaved()
        {
            // The two stored entries from the faked data call give three table rows.
            Assert.Equal(3, Render<FetchData>().FindAll("tr").Count);
        }
    }
}
