/*
 * Renders a static Blazor page at the route /CreationAndHistory. It builds the render tree by
 * hand: a PageTitle component sets the browser title, then one fixed HTML block is emitted as raw
 * markup. There is no state, no parameters and no event handling, so every render produces the
 * same output.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Web.Pages.Page
{
    [Route("/CreationAndHistory")]
    public class CreationAndHistory : ComponentBase
    {
        /// <summary>
        /// This string is inserted as-is by AddMarkupContent, and Blazor diffs it as one opaque
        /// frame, so any edit to it must keep it well-formed HTML.
        /// </summary>
        private const string PageMarkup =
            "<content class=\"public-pages\"><h1 class=\"page-title mt-5 mb-5\"><span>\r\n            Creation And History\r\n        </span></h1>\r\n\r\n" +
            "    <div class=\"container\"><p>\r\n            The Northland Racquet Federation - NRF was created in 1983 and NRF was affiliated with the ITF in 1984. The NRF Board is composed by 7 members as the following:\r\n        </p>\r\n" +
            "        <ul><li>President</li>\r\n            <li>Vice President</li>\r\n            <li>General Secretary</li>\r\n            <li>Finance Manager</li>\r\n            <li>Board Members</li></ul>\r\n        <br>\r\n" +
            "        <p>\r\n            The actual Board members are leading the Committees (TBC) as the following:\r\n        </p>\r\n" +
            "        <div class=\"table-responsive\"><table class=\"table table-striped table-dark table-hover\">" +
            "<tr><td>President</td>\r\n                    <td>Samuel Ardent</td></tr>\r\n" +
            "                <tr><td>Vice President</td>\r\n                    <td>Marcus Delaine</td></tr>\r\n" +
            "                <tr><td>General Secretary</td>\r\n                    <td>Victor Hallam</td></tr>\r\n" +
            "                <tr><td>Finance Manager</td>\r\n                    <td>Oliver Brennick</td></tr>\r\n" +
            "                <tr><td rowspan=\"5\" class=\"align-middle\">Board Member</td>\r\n                    <td>Thomas Quarry</td></tr>\r\n" +
            "                <tr><td>Daniel Westover</td></tr>\r\n" +
            "                <tr><td>Henry Calloway</td></tr>\r\n" +
            "                <tr><td>Clara Wrenfield</td></tr>\r\n" +
            "                <tr><td>Nora Pellham</td></tr></table></div>\r\n\r\n" +
            "        <br>\r\n        <h2>\r\n            Our Mission:\r\n        </h2>\r\n" +
            "        <p>\r\n            Promoting Tennis across the country, developing and nurturing national talent, overlooking the organization of all national and international tournaments and tennis events.\r\n        </p>\r\n" +
            "        <br>\r\n        <h2>\r\n            Our Vision:\r\n        </h2>\r\n" +
            "        <p>\r\n            Elevating the Tennis experience nationwide.\r\n        </p></div></content>";

        /// <summary>
        /// Sequence numbers 0 to 4 are hard-coded literals so that the diffing algorithm can match
        /// frames between renders; they must stay constant and ordered as in the source.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // PageTitle hands its child content to a HeadOutlet, which writes it into the
            // document's title element.
            builder.OpenComponent<PageTitle>(0);
            // The lambda receives its own builder for the child fragment; sequence 2 is counted
            // within that fragment.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder =>
            {
                titleBuilder.AddContent(2, "Creation And History");
            }));
            // Closes the PageTitle frame opened above; sibling content may only be added after it.
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n\r\n");
            // This is the final frame, carrying the whole body.
            builder.AddMarkupContent(4, PageMarkup);
        }
    }
}
