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
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "sponsor");
            // Every element carries this same scope attribute so the component's scoped stylesheet
            // selectors match it. A new element added without it would not receive those styles.
            __builder.AddAttribute(2, "b-bnn8m1ix23");
            __builder.OpenElement(3, "div");
            __builder.AddAttribute(4, "class", "container-fluid");
            __builder.AddAttribute(5, "b-bnn8m1ix23");
            __builder.OpenElement(6, "div");
            __builder.AddAttribute(7, "class", "row");
            __builder.AddAttribute(8, "b-bnn8m1ix23");
            __builder.OpenElement(9, "div");
            __builder.AddAttribute(10, "class", "col-12 col-md-3 inshadow");
            __builder.AddAttribute(11, "b-bnn8m1ix23");
            __builder.AddMarkupContent(12, "<h2 class b-bnn8m1ix23>Sponsors</h2>\r\n                ");
            __builder.OpenElement(13, "div");
            __builder.AddAttribute(14, "class", "logos-fix ");
            __builder.AddAttribute(15, "b-bnn8m1ix23");
            // Sequence numbers inside a loop repeat for every item. The renderer diffs items by
            // position, so reordering the list rebuilds rather than moves the links.
            foreach (var sponsor in sponsors)
            {
                __builder.OpenElement(16, "a");
                __builder.AddAttribute(17, "href", sponsor.Link);
                __builder.AddAttribute(18, "class", "logos-slide");
                // Links open in a new tab. The href comes straight from the view model, so an
                // empty Link yields a link back to the current page.
                __builder.AddAttribute(19, "target", "_blank");
                __builder.AddAttribute(20, "b-bnn8m1ix23");
                __builder.OpenElement(21, "img");
                __builder.AddAttribute(22, "src", sponsor.LogoUrl);
                __builder.AddAttribute(23, "b-bnn8m1ix23");
                __builder.CloseElement();
                __builder.CloseElement();
            }

            // These close the fixed logos div and the Sponsors column, before the Partners column
            // opens at the same row level.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(24, "\r\n            ");
            __builder.OpenElement(25, "div");
            __builder.AddAttribute(26, "class", "col-12 col-md-9");
            __builder.AddAttribute(27, "b-bnn8m1ix23");
            __builder.AddMarkupContent(28, "<h2 class b-bnn8m1ix23>Partners</h2>\r\n                ");
            __builder.OpenElement(29, "div");
            __builder.AddAttribute(30, "class", "logos");
            __builder.AddAttribute(31, "b-bnn8m1ix23");
            // This loop and the six below emit the partner list seven times in a row for the
            // continuous scroll. With 4 partners the strip holds 28 links. Changing the number of
            // copies may require matching changes to the strip's stylesheet.
            foreach (var partner in partners)
            {
                __builder.OpenElement(32, "a");
                __builder.AddAttribute(33, "href", partner.Link);
                __builder.AddAttribute(34, "class", "logos-slide");
                __builder.AddAttribute(35, "target", "_blank");
                __builder.AddAttribute(36, "b-bnn8m1ix23");
                __builder.OpenElement(37, "img");
                __builder.AddAttribute(38, "src", partner.LogoUrl);
                __builder.AddAttribute(39, "b-bnn8m1ix23");
                __builder.CloseElement();
                __builder.CloseElement();
            }

            // Each copy uses its own block of sequence numbers (32–39, 40–47, … 80–87). These must
            // stay distinct and increasing so the renderer can tell the copies apart when diffing.
            foreach (var partner in partners)
            {
                __builder.OpenElement(40, "a");
                __builder.AddAttribute(41, "href", partner.Link);
                __builder.AddAttribute(42, "class", "logos-slide");
                __builder.AddAttribute(43, "target", "_blank");
                __builder.AddAttribute(44, "b-bnn8m1ix23");
                __builder.OpenElement(45, "img");
                __builder.AddAttribute(46, "src", partner.LogoUrl);
                __builder.AddAttribute(47, "b-bnn8m1ix23");
                __builder.CloseElement();
                __builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                __builder.OpenElement(48, "a");
                __builder.AddAttribute(49, "href", partner.Link);
                __builder.AddAttribute(50, "class", "logos-slide");
                __builder.AddAttribute(51, "target", "_blank");
                __builder.AddAttribute(52, "b-bnn8m1ix23");
                __builder.OpenElement(53, "img");
                __builder.AddAttribute(54, "src", partner.LogoUrl);
                __builder.AddAttribute(55, "b-bnn8m1ix23");
                __builder.CloseElement();
                __builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                __builder.OpenElement(56, "a");
                __builder.AddAttribute(57, "href", partner.Link);
                __builder.AddAttribute(58, "class", "logos-slide");
                __builder.AddAttribute(59, "target", "_blank");
                __builder.AddAttribute(60, "b-bnn8m1ix23");
                __builder.OpenElement(61, "img");
                __builder.AddAttribute(62, "src", partner.LogoUrl);
                __builder.AddAttribute(63, "b-bnn8m1ix23");
                __builder.CloseElement();
                __builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                __builder.OpenElement(64, "a");
                __builder.AddAttribute(65, "href", partner.Link);
                __builder.AddAttribute(66, "class", "logos-slide");
                __builder.AddAttribute(67, "target", "_blank");
                __builder.AddAttribute(68, "b-bnn8m1ix23");
                __builder.OpenElement(69, "img");
                __builder.AddAttribute(70, "src", partner.LogoUrl);
                __builder.AddAttribute(71, "b-bnn8m1ix23");
                __builder.CloseElement();
                __builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                __builder.OpenElement(72, "a");
                __builder.AddAttribute(73, "href", partner.Link);
                __builder.AddAttribute(74, "class", "logos-slide");
                __builder.AddAttribute(75, "target", "_blank");
                __builder.AddAttribute(76, "b-bnn8m1ix23");
                __builder.OpenElement(77, "img");
                __builder.AddAttribute(78, "src", partner.LogoUrl);
                __builder.AddAttribute(79, "b-bnn8m1ix23");
                __builder.CloseElement();
                __builder.CloseElement();
            }

            foreach (var partner in partners)
            {
                __builder.OpenElement(80, "a");
                __builder.AddAttribute(81, "href", partner.Link);
                __builder.AddAttribute(82, "class", "logos-slide");
                __builder.AddAttribute(83, "target", "_blank");
                __builder.AddAttribute(84, "b-bnn8m1ix23");
                __builder.OpenElement(85, "img");
                __builder.AddAttribute(86, "src", partner.LogoUrl);
                __builder.AddAttribute(87, "b-bnn8m1ix23");
                __builder.CloseElement();
                __builder.CloseElement();
            }

            // These five closes end, in order, the logos strip, the Partners column, the row, the
            // container and the outer sponsor div. They must stay balanced with the opens above.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
        }
        /// <summary>
        /// Loading happens after the first render, so the first pass always draws both headings
        /// with empty lists. Only the firstRender pass fetches, so the repository is called once
        /// per component instance.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Unlike OnInitializedAsync, nothing here re-renders on its own after the await.
                // The StateHasChanged call below is what makes the loaded logos appear.
                var response = await sponsorRepository.Get();
                // On a null response both lists keep their initial empty values, and the section
                // stays as headings only with no error shown.
                if (response != null)
                {
                    // Each entry goes into at most one list. An entry whose SponsorType is neither
                    // Sponsor nor Partner is never rendered.
                    sponsors = response.Where(x => x.SponsorType == GlobalEnums.SponsorType.Sponsor).ToList();
                    partners = response.Where(x => x.SponsorType == GlobalEnums.SponsorType.Partner).ToList();
                    // This queues a second render. That render calls OnAfterRenderAsync again with
                    // firstRender false, so it does not fetch again.
                    StateHasChanged();
                }
            }
        }

        #region Properties
        [Inject] private Repositories.ISponsorRepository sponsorRepository { get; set; }
        /// <summary>
        /// Starts empty rather than null so BuildRenderTree can iterate it before the fetch
        /// completes.
        /// </summary>
        private List<SponsorViewModel> sponsors { get; set; } = new List<SponsorViewModel>();
        private List<SponsorViewModel> partners { get; set; } = new List<SponsorViewModel>();
        #endregion
    }
}
