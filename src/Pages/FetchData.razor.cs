/*
 * Shows the transaction list at /transactions, loading it after the first render from a JavaScript
 * function named data, which returns a JSON string.
 */
using Coins.Web.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;

namespace Coins.Web.Pages
{
    [Route("/transactions")]
    public partial class FetchData : ComponentBase
    {
        /// <summary>
        /// Stays null until the first render's load completes.
        /// </summary>
        public List<TransactionVM> TransactionList { get; set; }

        [Inject]
        public IJSRuntime JsRuntime { get; set; }

        protected async override Task OnAfterRenderAsync(bool firstRender)
        {
            // Only the first render loads; later renders skip the interop call.
            if (firstRender)
            {
                var data = await JsRuntime.InvokeAsync<string>("data");
                TransactionList = JsonSerializer.Deserialize<List<TransactionVM>>(data);
                // The load ends after rendering, so a re-render is requested.
                StateHasChanged();
            }
        }
    }
}
