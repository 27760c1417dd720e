/*
 * Component taking a Title parameter from its parent.
 */
using Microsoft.AspNetCore.Components;

namespace Coins.Web.Shared
{
    public partial class SurveyPrompt : ComponentBase
    {
        [Parameter]
        public string Title { get; set; }
    }
}
