using Microsoft.AspNetCore.Components;

namespace Coins.Web.Shared
{
    /// <summary>
    /// LayoutComponentBase supplies Body, the page content rendered inside this layout.
    /// </summary>
    public partial class MainLayout : LayoutComponentBase
    {
    }
}
