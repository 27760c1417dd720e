/*
 * Lets the user add one transaction from a form or import many from CSV text, then stores the
 * whole list as JSON in browser localStorage under "transactions". The list is loaded at
 * initialization from a JavaScript function named data. Add and Import validate input, set Status
 * and stop on failure, and pass their batch to Save, which numbers and timestamps it.
 */
using Coins.Web.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace Coins.Web.Pages
{
    [Route("/")]
    public partial class Index : ComponentBase
    {
        public string Csv { get; set; }
        public TransactionVM Transaction { get; set; }
        public List<TransactionVM> TransactionList { get; set; }
        public string Status { get; set; }

        [Inject]
        public IJSRuntime JsRuntime { get; set; }

        protected async override Task OnInitializedAsync()
        {
            Transaction = new TransactionVM();
            TransactionList = JsonSerializer.Deserialize<List<TransactionVM>>(await JsRuntime.InvokeAsync<string>("data"));
        }

        public async Task Add()
        {
            if (string.IsNullOrWhiteSpace(Transaction.Name) || string.IsNullOrWhiteSpace(Transaction.BtcAddress))
            {
                Status = "Both a name and a BTC address are needed.";
                return;
            }
            await Save(new List<TransactionVM> { Transaction });
            // A fresh object clears the form; the saved one now lives in TransactionList.
            Transaction = new TransactionVM();
        }

        public async Task Import()
        {
            var transactions = new List<TransactionVM>();
            // Splitting only on '\n' leaves any '\r' on the amount field, which
            // NumberStyles.Number still accepts as trailing whitespace.
            var lines = (Csv ?? "").Split('\n');
            for (var i = 0; i < lines.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(lines[i]))
                {
                    continue;
                }
                var fields = lines[i].Split(',');
                // Each line needs exactly name,address,amount, so a comma inside a field fails it;
                // the invariant culture reads "0.5" as a decimal point.
                if (fields.Length != 3 || string.IsNullOrWhiteSpace(fields[0]) || string.IsNullOrWhiteSpace(fields[1])
                    || !decimal.TryParse(fields[2], NumberStyles.Number, CultureInfo.InvariantCulture, out var amount))
                {
                    Status = $"Line {i + 1} is not valid.";
                    // One bad line stops the whole import, and nothing is saved.
                    return;
                }
                transactions.Add(new TransactionVM { Name = fields[0], BtcAddress = fields[1], BtcAmount = amount });
            }
            await Save(transactions);
        }

        private async Task Save(List<TransactionVM> transactions)
        {
            // Ids continue from the current maximum, or 0 when the list is empty; with max 4, two
            // new items get 5 and 6.
            var id = TransactionList.Select(t => t.Id).DefaultIfEmpty().Max();
            foreach (var transaction in transactions)
            {
                transaction.Id = ++id;
                transaction.DateTime = DateTime.Now;
                TransactionList.Add(transaction);
            }
            // The entire list, not just the new batch, is written back.
            await JsRuntime.InvokeVoidAsync("localStorage.setItem", "transactions", JsonSerializer.Serialize(TransactionList));
            Status = $"Saved {transactions.Count} transaction(s).";
        }
    }
}
