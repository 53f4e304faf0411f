/*
 * Renders the page at /ShopAndAlotennis: the page title, then one row of two half-width boxes, the
 * first an icon link to a shop and the second an image link to an external site.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Web.Pages
{
    [Route("/ShopAndAlotennis")]
    public class ShopAndAlotennis : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Courtline Racquet Association")));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n\r\n");
            // Both links use target _blank, so they open in a new browsing context and leave this
            // page loaded. The logo is held to 40 by 40, and object-fit contain keeps its aspect
            // ratio inside that box instead of stretching it.
            builder.AddMarkupContent(4, @"<div class=""main"">
    <div class=""container"">
        <div class=""box-container"">
            <div class=""row"">
                <div class=""col-6"">
                    <div class=""box""><a href=""https://courtline.example/shop"" target=""_blank"">
                            <i class=""fad fa-shopping-cart""></i>
                            <br>
                            Shop
                        </a></div>
                </div>
                <div class=""col-6"">
                    <div class=""box""><a href=""https://alo.tennis"" target=""_blank""><img src=""/images/alo-tennis-logo.png"" height=""40"" width=""40"" style=""object-fit: contain;"">
                            <br>
                            Alo Tennis
                        </a></div>
                </div>
            </div>
        </div>
    </div>
</div>");
        }
    }
}
