/*
 * Renders the site's home page at the root route: a page title, a fixed block of four linked tiles
 * for news, tournament and ranking, club, coach and player, and shop pages, then the shared
 * Sponsor and ContactUs components. Everything is emitted in one BuildRenderTree pass with no
 * parameters or state, so each render produces the same output.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Web.Shared;

namespace Web.Pages
{
    [Route("/")]
    public class Index : ComponentBase
    {
        /// <summary>
        /// The sequence numbers 0 to 7 are fixed literals in source order; Blazor's diffing matches
        /// frames by them, so an added frame needs its own unused number.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            // The title text is the PageTitle's ChildContent fragment, and sequence 2 is counted
            // inside that fragment's own builder.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Courtline Racquet Association")));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n");
            // The tiles go in as one raw markup frame, so the diff treats the block as a unit and
            // any change replaces it whole.
            builder.AddMarkupContent(4, @"<div class=""main"">
    <div class=""row"">
        <div class=""col-6 col-md-3 h-box box-1"">
            <a href=""/News"">
                <div class=""bg-blur""></div>
                <span>
                    <i class=""far fa-newspaper""></i>
                    <strong>
                        News
                        <br>
                        Circular
                        <br>
                        Gallery
                    </strong>
                </span>
            </a>
        </div>
        <div class=""col-6 col-md-3 h-box box-2 "">
            <a href=""/tournamentAndRanking"">
                <div class=""bg-blur""></div>
                <span>
                    <i class=""fad fa-trophy-alt""></i>
                    <strong>
                        Tournament <br> & <br>Ranking
                    </strong>
                </span>
            </a>
        </div>
        <div class=""col-6 col-md-3 h-box box-3"">
            <a href=""/ClubCoachPlayer"">
                <div class=""bg-blur""></div>
                <span>
                    <i class=""far fa-file-certificate""></i>
                    <strong>
                        Club <br>
                        Coach <br>
                        Player
                    </strong></span>
            </a>
        </div>
        <div class=""col-6 col-md-3 h-box box-4""><a href=""/ShopAndAlotennis""><div class=""bg-blur""></div>
                <span><i class=""fad fa-shopping-cart""></i>
                    <strong>
                        Shop <br>
                        & <br>
                        Alotennis
                    </strong></span></a>
        </div>
    </div>
</div>
");
            // Sponsor and ContactUs come from Web.Shared and get no attributes, so each renders
            // with its own defaults.
            builder.OpenComponent<Sponsor>(5);
            builder.CloseComponent();
            builder.AddMarkupContent(6, "\r\n");
            builder.OpenComponent<ContactUs>(7);
            builder.CloseComponent();
        }
    }
}
