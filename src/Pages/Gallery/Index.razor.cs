/*
 * Lists galleries as linked image tiles under a search box, loading the data from the injected
 * repository after the first render. Only galleries with a non-empty MainImage are shown, and when
 * a search key is set, only those whose Title contains it, ignoring case. The key is bound to the
 * input's change event, and because the event callbacks are created with this component as
 * receiver, each one re-renders the component and reapplies the filter in BuildRenderTree.
 */
using App.ViewModel.Gallery;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;


namespace Web.Pages.Gallery
{
    [Route("/Gallery")]

    public class Index : ComponentBase
    {
        /// <summary>
        /// Null until the repository call finishes; while it is null, the list section renders no
        /// tiles and OnAfterRender tries the load again.
        /// </summary>
        private List<GallerySimpleViewModel> galleries { get; set; } = null;
        [Inject] private Web.Repositories.IGalleryRepository galleryRepository { get; set; }
        /// <summary>
        /// Starts empty, which means no title filter is applied.
        /// </summary>
        private string searchKey = string.Empty;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Gallery")));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\n");
            builder.OpenElement(4, "content");
            builder.AddMarkupContent(5, "<h3 class=\"page-title\"><span>\n            Gallery\n        </span></h3>\n    ");

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "row");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "col-12 col-md-6 col-lg-3 search-group");
            builder.OpenElement(10, "input");
            builder.AddAttribute(11, "type", "search");
            builder.AddAttribute(12, "placeholder", "Search...");
            builder.AddAttribute(13, "value", BindConverter.FormatValue(searchKey));
            // Updates searchKey on the change event, not on every keystroke;
            // SetUpdatesAttributeName lets the renderer keep the value attribute in step with the
            // browser's input.
            builder.AddAttribute(14, "onchange", EventCallback.Factory.CreateBinder(this, value => searchKey = value, searchKey));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.AddMarkupContent(15, "\n");
            builder.OpenElement(16, "button");
            builder.AddAttribute(17, "type", "button");
            // Clicking the button invokes Search, which re-renders the list with the current
            // searchKey.
            builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Search));
            builder.AddMarkupContent(19, "<img src=\"/images/icon/search-normal.svg\" alt=\"Search\" title=\"Search\">");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(20, "\n        <div class=\"col-6\"></div>");
            builder.CloseElement();
            builder.AddMarkupContent(21, "\n\n    ");

            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "row ");
            builder.AddMarkupContent(24, "<div class=\"col-12 \"></div>");
            if (galleries != null)
            {
                // Filter example: with searchKey "sea", a gallery titled "Seaside" is shown, while
                // one titled "Seaside" with an empty MainImage is left out.
                foreach (var item in galleries.Where(x => !string.IsNullOrEmpty(x.MainImage) && (string.IsNullOrEmpty(searchKey) || x.Title.Contains(searchKey, StringComparison.OrdinalIgnoreCase))))
                {
                    builder.OpenElement(25, "div");
                    builder.AddAttribute(26, "class", "col-6 col-md-4 col-lg-3 mt-4");
                    builder.OpenElement(27, "div");
                    builder.AddAttribute(28, "class", "gallery-item");
                    builder.OpenElement(29, "a");
                    // Each tile links to the detail route, which takes the gallery id as a GUID.
                    builder.AddAttribute(30, "href", "/Gallery/" + item.Id);
                    builder.OpenElement(31, "img");
                    builder.AddAttribute(32, "src", item.MainImage);
                    builder.CloseElement();
                    builder.AddMarkupContent(33, "\n");
                    builder.OpenElement(34, "span");
                    builder.AddContent(35, item.Title);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
            // Appended after the content on every render.
            builder.AddMarkupContent(36, "\n\n<link rel=\"stylesheet\" href=\"./libs/flickity/flickity.css\" media=\"screen\">\n<div id=\"DOMCleanup\"></div>");
        }

        /// <summary>
        /// Declared async void, so the renderer does not await it; the list appears once
        /// StateHasChanged runs after the fetch completes.
        /// </summary>
        protected async override void OnAfterRender(bool firstRender)
        {
            if (galleries == null)
            {
                galleries = await galleryRepository.Get();
                StateHasChanged();
            }
        }
        /// <summary>
        /// Only requests a re-render; the filtering itself happens in BuildRenderTree.
        /// </summary>
        private async Task Search()
        {
            StateHasChanged();
        }
    }
}
