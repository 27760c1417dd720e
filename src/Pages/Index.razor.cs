using Coins.Web.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace Coins.Web.Pages
{
    /// <summary>
    /// The "/" route makes this the home page.
    /// </summary>
    [Route("/")]
    public partial class Index : Microsoft.AspNetCore.Components.ComponentBase
    {
        public string Csv { get; set; }
        public TransactionVM Transaction { get; set; }
        public List<TransactionVM> TransactionList { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// Injected properties are set after construction and before OnInitializedAsync runs.
        /// </summary>
        [Inject]
        public IJSRuntime JsRuntime { get; set; }

        protected async override Task OnInitializedAsync()
        {
        }
    }
}
