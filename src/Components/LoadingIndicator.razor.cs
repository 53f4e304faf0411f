/*
 * Renders a static loading bar and, during initialization, calls the page script function
 * blazorLoading.updateProgress with 50. How the bar moves depends on that script being present in
 * the page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using System.Threading.Tasks;

namespace Web.Components
{
    public class LoadingIndicator : ComponentBase
    {
        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<div class=\"loading-container\"><div class=\"loading-bar\"></div></div>");
        }

        protected override async Task OnInitializedAsync()
        {
            await JSRuntime.InvokeVoidAsync("blazorLoading.updateProgress", 50);
        }

    }
}
