/*
 * Serves a fixed mission-and-vision page at its route. Each render first sets the browser tab
 * title through the framework's PageTitle component, then writes one prebuilt HTML block into the
 * page; nothing is read from parameters, services or state, so every visit produces the same
 * output.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Web.Pages.Page;

[Route("/MissionVision")]
public class MissionVision : ComponentBase
{
    private const string PageContent =
        "<content class=\"public-pages\"><h1 class=\"page-title mt-5 mb-5\"><span>\r\n" +
        "            TE Mission and Vision\r\n" +
        "        </span></h1>\r\n" +
        "\r\n" +
        "    <div class=\"container\"><h2>Our Vision</h2>\r\n" +
        "        <p>\r\n" +
        "            Tennis for all with world class achievements\r\n" +
        "        </p>\r\n" +
        "        <br>\r\n" +
        "        <h2>Our Mission</h2>\r\n" +
        "        <p>\r\n" +
        "            Tennis Promotion among the UAE community, the selection of national talent, the organization of tournaments and the development of a high quality of leaders.\r\n" +
        "        </p></div></content>";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // AddContent encodes the title as text, so it shows in the tab exactly as written, and
        // nameof ties the attribute name to the parameter so renaming it fails at compile time.
        builder.AddAttribute(1, nameof(PageTitle.ChildContent), (RenderFragment)(title => title.AddContent(2, "TE Mission and Vision")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.AddMarkupContent(4, PageContent);
    }
}
