using Microsoft.AspNetCore.Components;

namespace Coins.Web.Shared
{
    /// <summary>
    /// This component declares no parameters or state of its own.
    /// </summary>
    public partial class NavMenu : ComponentBase
    {
    }
}
