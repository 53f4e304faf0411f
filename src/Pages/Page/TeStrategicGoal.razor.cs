/*
 * Shows the strategic goals as a fixed numbered list, with the same two-step render as the other
 * static pages: the title through PageTitle, then one raw markup block.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Web.Pages.Page;

[Route("/TeStrategicGoal")]
public class TeStrategicGoal: ComponentBase
{
    private const string PageContent =
        "<content class=\"public-pages\"><h1 class=\"page-title mt-5 mb-5\"><span>\r\n" +
        "            TE Strategic Goal\r\n" +
        "        </span></h1>\r\n" +
        "\r\n" +
        "    <div class=\"container\"><ol><li>Tennis Promotion among the Community.</li>\r\n" +
        "            <li>The development of juniors and Adult teams to represent UAE and perform on the local, regional and international level.</li>\r\n" +
        "            <li>Consolidate interest of women's participation</li>\r\n" +
        "            <li>Development of institutional resources and infrastructure to upgrade the outstanding performance</li>\r\n" +
        "            <li>Build partnerships with government institutions and international and private to achieve common goals</li></ol></div></content>";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // Unlike the sibling pages, this title is added with AddMarkupContent and carries line
        // breaks and indentation around the words. The title element's text keeps them, and
        // browsers strip and collapse that whitespace when showing the tab title, so the visible
        // title reads as plain words. Because it is markup, any tag or entity placed here would be
        // parsed rather than shown literally.
        builder.AddAttribute(1, nameof(PageTitle.ChildContent), (RenderFragment)(title => title.AddMarkupContent(2, "\r\n    TE Strategic Goal\r\n")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.AddMarkupContent(4, PageContent);
    }
}
