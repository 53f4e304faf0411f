/*
 * Renders one gallery as a slider whose slide switching is driven by radio inputs and labels in
 * the markup, followed by a grid of thumbnails. The first render has no data and shows only an
 * empty placeholder paragraph. OnAfterRenderAsync then loads the gallery for the route id from the
 * injected repository and calls StateHasChanged, and BuildRenderTree runs again with the data.
 * Every slide, navigation arrow, dot and thumbnail links to a slide through the same 1-based
 * element ids, "img-1" to "img-n".
 */
using App.ViewModel.Gallery;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;


namespace Web.Pages.Gallery
{

    [Route("/Gallery/{id:guid}")]

    public class Gallery : ComponentBase
    {
        /// <summary>
        /// Filled from the route segment, which the guid constraint limits to GUID values, and
        /// passed unchanged to the repository.
        /// </summary>
        [Parameter] public Guid? id { get; set; }

        /// <summary>
        /// Stays null until the repository call completes; while it is null, BuildRenderTree shows
        /// the placeholder and OnAfterRenderAsync tries the load again.
        /// </summary>
        public GalleryViewModel gallery { get; set; }

        [Inject] private Web.Repositories.IGalleryRepository galleryRepository { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Gallery")));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\n");
            builder.OpenElement(4, "content");
            if (gallery != null)
            {
                // Read once and used as the bound for all three loops; element ids are this loop
                // index plus one, so they run from 1 to count.
                int count = gallery.Images.Count();

                builder.OpenElement(5, "h1");
                builder.AddAttribute(6, "class", "page-title mt-5");
                builder.AddContent(7, gallery.Title);
                builder.CloseElement();

                builder.OpenElement(8, "div");
                builder.AddAttribute(9, "class", "row");
                builder.OpenElement(10, "div");
                builder.AddAttribute(11, "class", "col-12");
                builder.OpenElement(12, "ul");
                builder.AddAttribute(13, "class", "slides");
                // Each pass emits a radio input and, after it, a list item that holds the slide
                // and its previous and next arrows.
                for (int e = 0; e < count; e++)
                {
                    bool isFirst = e == 0;
                    // Previous and next are 1-based ids that wrap around: with count 3, index 0
                    // gets previous 3 and next 2, index 2 gets previous 2 and next 4, which wraps
                    // to 1; with count 1, both point to 1.
                    int previous = isFirst ? count : e;
                    int next = e + 2;
                    if (next > count)
                    {
                        next = 1;
                    }

                    builder.OpenElement(14, "input");
                    builder.AddAttribute(15, "type", "radio");
                    // The shared name groups the radios, so checking one unchecks the rest; the
                    // labels below select a slide by targeting these ids.
                    builder.AddAttribute(16, "name", "radio-btn");
                    builder.AddAttribute(17, "id", "img-" + (e + 1));
                    // Only the first radio starts checked, so the first slide is the selected one
                    // on load.
                    builder.AddAttribute(18, "checked", isFirst);
                    builder.CloseElement();
                    builder.AddMarkupContent(19, "\n");

                    builder.OpenElement(20, "li");
                    builder.AddAttribute(21, "class", "slide-container");
                    builder.OpenElement(22, "input");
                    builder.AddAttribute(23, "checked", isFirst);
                    builder.CloseElement();
                    builder.AddMarkupContent(24, "\n");

                    builder.OpenElement(25, "div");
                    builder.AddAttribute(26, "class", "slide");
                    builder.OpenElement(27, "p");
                    builder.AddContent(28, gallery.Images[e].Title);
                    builder.CloseElement();
                    builder.AddMarkupContent(29, "\n");
                    builder.OpenElement(30, "img");
                    builder.AddAttribute(31, "class", "bg");
                    builder.AddAttribute(32, "src", gallery.Images[e].FileUrl);
                    builder.CloseElement();
                    builder.AddMarkupContent(33, "\n");
                    builder.OpenElement(34, "img");
                    builder.AddAttribute(35, "src", gallery.Images[e].FileUrl);
                    builder.CloseElement();
                    // Closes the slide div; the two images inside it were already closed.
                    builder.CloseElement();
                    builder.AddMarkupContent(36, "\n");

                    builder.OpenElement(37, "div");
                    builder.AddAttribute(38, "class", "nav");
                    builder.OpenElement(39, "label");
                    builder.AddAttribute(40, "for", "img-" + previous);
                    builder.AddAttribute(41, "class", "prev");
                    builder.AddMarkupContent(42, "&#x2039;");
                    builder.CloseElement();
                    builder.AddMarkupContent(43, "\n");
                    builder.OpenElement(44, "label");
                    builder.AddAttribute(45, "for", "img-" + next);
                    builder.AddAttribute(46, "class", "next");
                    builder.AddMarkupContent(47, "&#x203a;");
                    builder.CloseElement();
                    // Closes the nav div, and the next call closes the slide's list item.
                    builder.CloseElement();
                    builder.CloseElement();
                }

                // The dot row is one more list item inside the same ul, after all the slides, with
                // one label per image pointing at that image's radio id.
                builder.OpenElement(48, "li");
                builder.AddAttribute(49, "class", "nav-dots");
                for (int dot = 0; dot < count; dot++)
                {
                    builder.OpenElement(50, "label");
                    builder.AddAttribute(51, "for", "img-" + (dot + 1));
                    builder.AddAttribute(52, "class", "nav-dot");
                    builder.AddAttribute(53, "id", "img-dot-" + (dot + 1));
                    builder.CloseElement();
                }
                builder.CloseElement();
                // These three calls close the ul, the col-12 div and the row div, in that order,
                // balancing the opens made before the slide loop.
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(54, "div");
                builder.AddAttribute(55, "class", "row mt-5");
                // Each thumbnail is wrapped in a label for the matching radio id, so clicking it
                // selects the same slide as the dot does.
                for (int thumb = 0; thumb < count; thumb++)
                {
                    builder.OpenElement(56, "div");
                    builder.AddAttribute(57, "class", "col-4 col-md-3 col-lg-2 mb-3");
                    builder.OpenElement(58, "div");
                    builder.AddAttribute(59, "class", "gallery-box");
                    builder.OpenElement(60, "label");
                    builder.AddAttribute(61, "for", "img-" + (thumb + 1));
                    builder.OpenElement(62, "img");
                    builder.AddAttribute(63, "src", gallery.Images[thumb].FileUrl);
                    builder.CloseElement();
                    builder.AddMarkupContent(64, "\n");
                    builder.OpenElement(65, "span");
                    builder.AddContent(66, gallery.Images[thumb].Title);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            else
            {
                // Placeholder shown before the gallery is loaded.
                builder.AddMarkupContent(67, "<p style=\"text-align:center\"></p>");
            }
            builder.CloseElement();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (gallery == null)
            {
                // Runs after every render until gallery is set; the StateHasChanged call then
                // renders the loaded data.
                gallery = await galleryRepository.Get(id);
                this.StateHasChanged();
            }
        }
    }
}
