/*
 * Renders a fixed, centred Bootstrap spinner as static markup. It has no parameters or state, so
 * every render gives the same output.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Web.Components
{
    public class Loading : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<div class=\"text-center w-100\"><div class=\"spinner-border text-primary\" role=\"status\"><span class=\"sr-only\"></span></div></div>");
        }
    }
}
