/*
 * Renders a two-column block of linked logos: a left column headed Sponsors and a right column
 * headed Partners, each logo an image inside a link that opens in a new tab. Both lists start
 * empty, so the first render shows only the headings. After that render, OnAfterRenderAsync loads
 * the entries from the injected repository once, splits them by SponsorType into the two lists and
 * asks for a re-render, so BuildRenderTree runs again with data. The partner list is written out
 * six times in a row inside one container.
 */
using App.Common;
using App.ViewModel.Sponsor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Web.Shared
{
    public class Sponsor : ComponentBase
    {
        /// <summary>
        /// Builds the markup by hand with the render tree builder. Every OpenElement must be
        /// matched by a CloseElement in nesting order. Each call site keeps its own fixed sequence
        /// number, which the diff uses to match frames between renders; numbers repeat across loop
        /// iterations but never across call sites.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "sponsor");
            builder.AddAttribute(2, "b-bnn8m1ix23");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "container-fluid");
            builder.AddAttribute(5, "b-bnn8m1ix23");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "row");
            builder.AddAttribute(8, "b-bnn8m1ix23");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "col-12 col-md-3 inshadow");
            builder.AddAttribute(11, "b-bnn8m1ix23");
            builder.AddMarkupContent(12, "<h2 class b-bnn8m1ix23>Sponsors</h2>\r\n                ");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "logos-fix ");
            builder.AddAttribute(15, "b-bnn8m1ix23");
            // Writes one link per sponsor, in list order; an empty list leaves the container
            // empty. Link and LogoUrl go into href and src unchanged.
            foreach (var sponsor in sponsors)
            {
                builder.OpenElement(16, "a");
                builder.AddAttribute(17, "href", sponsor.Link);
                builder.AddAttribute(18, "class", "logos-slide");
                builder.AddAttribute(19, "target", "_blank");
                builder.AddAttribute(20, "b-bnn8m1ix23");
                builder.OpenElement(21, "img");
                builder.AddAttribute(22, "src", sponsor.LogoUrl);
                builder.AddAttribute(23, "b-bnn8m1ix23");
                // Closes the img first, then the enclosing anchor.
                builder.CloseElement();
                builder.CloseElement();
            }

            // Closes the logos-fix container and then the left column, leaving the row open for
            // the right column.
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(24, "\r\n            ");
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "col-12 col-md-9");
            builder.AddAttribute(27, "b-bnn8m1ix23");
            builder.AddMarkupContent(28, "<h2 class b-bnn8m1ix23>Partners</h2>\r\n                ");
            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "logos");
            builder.AddAttribute(31, "b-bnn8m1ix23");
            // This is the first of six identical passes over partners, and each pass has its own
            // sequence range, from 32–39 through 80–87. With three partners the container ends up
            // holding eighteen links: the same three, repeated six times in list order.
            foreach (var partner in partners)
            {
                builder.OpenElement(32, "a");
                builder.AddAttribute(33, "href", partner.Link);
                builder.AddAttribute(34, "class", "logos-slide");
                builder.AddAttribute(35, "target", "_blank");
                builder.AddAttribute(36, "b-bnn8m1ix23");
                builder.OpenElement(37, "img");
                builder.AddAttribute(38, "src", partner.LogoUrl);
                builder.AddAttribute(39, "b-bnn8m1ix23");
                builder.CloseElement();
                builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                builder.OpenElement(40, "a");
                builder.AddAttribute(41, "href", partner.Link);
                builder.AddAttribute(42, "class", "logos-slide");
                builder.AddAttribute(43, "target", "_blank");
                builder.AddAttribute(44, "b-bnn8m1ix23");
                builder.OpenElement(45, "img");
                builder.AddAttribute(46, "src", partner.LogoUrl);
                builder.AddAttribute(47, "b-bnn8m1ix23");
                builder.CloseElement();
                builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                builder.OpenElement(48, "a");
                builder.AddAttribute(49, "href", partner.Link);
                builder.AddAttribute(50, "class", "logos-slide");
                builder.AddAttribute(51, "target", "_blank");
                builder.AddAttribute(52, "b-bnn8m1ix23");
                builder.OpenElement(53, "img");
                builder.AddAttribute(54, "src", partner.LogoUrl);
                builder.AddAttribute(55, "b-bnn8m1ix23");
                builder.CloseElement();
                builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                builder.OpenElement(56, "a");
                builder.AddAttribute(57, "href", partner.Link);
                builder.AddAttribute(58, "class", "logos-slide");
                builder.AddAttribute(59, "target", "_blank");
                builder.AddAttribute(60, "b-bnn8m1ix23");
                builder.OpenElement(61, "img");
                builder.AddAttribute(62, "src", partner.LogoUrl);
                builder.AddAttribute(63, "b-bnn8m1ix23");
                builder.CloseElement();
                builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                builder.OpenElement(64, "a");
                builder.AddAttribute(65, "href", partner.Link);
                builder.AddAttribute(66, "class", "logos-slide");
                builder.AddAttribute(67, "target", "_blank");
                builder.AddAttribute(68, "b-bnn8m1ix23");
                builder.OpenElement(69, "img");
                builder.AddAttribute(70, "src", partner.LogoUrl);
                builder.AddAttribute(71, "b-bnn8m1ix23");
                builder.CloseElement();
                builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                builder.OpenElement(72, "a");
                builder.AddAttribute(73, "href", partner.Link);
                builder.AddAttribute(74, "class", "logos-slide");
                builder.AddAttribute(75, "target", "_blank");
                builder.AddAttribute(76, "b-bnn8m1ix23");
                builder.OpenElement(77, "img");
                builder.AddAttribute(78, "src", partner.LogoUrl);
                builder.AddAttribute(79, "b-bnn8m1ix23");
                builder.CloseElement();
                builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                builder.OpenElement(80, "a");
                builder.AddAttribute(81, "href", partner.Link);
                builder.AddAttribute(82, "class", "logos-slide");
                builder.AddAttribute(83, "target", "_blank");
                builder.AddAttribute(84, "b-bnn8m1ix23");
                builder.OpenElement(85, "img");
                builder.AddAttribute(86, "src", partner.LogoUrl);
                builder.AddAttribute(87, "b-bnn8m1ix23");
                builder.CloseElement();
                builder.CloseElement();
            }

            // Closes, innermost first, the logos container, the right column, the row,
            // container-fluid and the outer sponsor div. These five closes match the five elements
            // still open at this point.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Loads only after the first render, so the fetch happens once per component instance.
            // Later renders, including the one triggered below, skip it.
            if (firstRender)
            {
                var response = await sponsorRepository.Get();
                // A null response leaves both lists as their empty defaults, so only the headings
                // stay on screen.
                if (response != null)
                {
                    // Entries whose SponsorType is neither Sponsor nor Partner end up in neither
                    // list. ToList materializes each filter, so re-renders do not re-run the
                    // query.
                    sponsors = response.Where(x => x.SponsorType == GlobalEnums.SponsorType.Sponsor).ToList();
                    partners = response.Where(x => x.SponsorType == GlobalEnums.SponsorType.Partner).ToList();
                    // Needed because finishing OnAfterRenderAsync does not schedule a render by
                    // itself. Without it, the new lists would not appear until something else
                    // re-renders the component.
                    StateHasChanged();
                }
            }
        }

        #region Properties
        [Inject] private Repositories.ISponsorRepository sponsorRepository { get; set; }
        /// <summary>
        /// Starts as an empty list so the first BuildRenderTree, which runs before any data is
        /// loaded, can loop over it without a null check.
        /// </summary>
        private List<SponsorViewModel> sponsors { get; set; } = new List<SponsorViewModel>();
        private List<SponsorViewModel> partners { get; set; } = new List<SponsorViewModel>();
        #endregion
    }
}
