/*
 * Renders a fixed page that shows the organization chart as one full-width image: the tab title is
 * set first through PageTitle, then the body markup is written raw after it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Web.Pages.Page;

[Route("/Structure")]
public class Structure : ComponentBase
{
    /// <summary>
    /// The image path is root-relative, so it resolves against the site root whatever the current
    /// route is; the alt text is shown if the file cannot be loaded.
    /// </summary>
    private const string PageContent =
        "<content class=\"public-pages\"><h1 class=\"page-title mt-5 mb-5\"><span>\r\n" +
        "            Organization Structure\r\n" +
        "        </span></h1>\r\n" +
        "\r\n" +
        "    <div class=\"container\"><div class=\"card bg-dark\"><img class=\"w-100\" src=\"/images/pages/structure.png\" alt=\"Organization Structure\"></div></div></content>";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, nameof(PageTitle.ChildContent), (RenderFragment)(title => title.AddContent(2, "Organization Structure")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.AddMarkupContent(4, PageContent);
    }
}
