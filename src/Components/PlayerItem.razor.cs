/*
 * Renders one player as a card that links to the player's page. The card holds a photo or a
 * default avatar, the full name, and optional club and country blocks. The country block shows a
 * flag image whose URL is built from the two-letter code, followed by the country name. Sequence
 * numbers are tied to code positions so the renderer can diff frames across renders.
 */
using App.ViewModel.User;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Web.Components
{
    public class PlayerItem:ComponentBase
    {
        [Parameter]
        public PlayerViewModel Player { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "a");
            builder.AddAttribute(1, "class", "player-item");
            // Player must be non-null here, because Player.Id is read without a check.
            builder.AddAttribute(2, "href", "/Player/" + Player.Id.ToString());
            // Empty URLs, and URLs of 30 characters or fewer, are replaced by the default avatar
            // markup, which keeps the same p-image class.
            if (!string.IsNullOrEmpty(Player.ImageUrl) && Player.ImageUrl.Length > 30)
            {
                builder.OpenElement(3, "img");
                builder.AddAttribute(4, "class", "p-image");
                builder.AddAttribute(5, "src", Player.ImageUrl);
                builder.CloseElement();
            }
            else
            {
                builder.AddMarkupContent(6, "<img class=\"p-image\" src=\"/images/default-avatar.png\">");
            }

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "p-name");
            builder.AddContent(9, Player.FirstName);
            builder.AddMarkupContent(10, "\n");
            builder.AddContent(11, Player.LastName);
            builder.CloseElement();

            // The club and country blocks are each skipped when their source string is null or
            // empty.
            if (!string.IsNullOrEmpty(Player.Club))
            {
                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "class", "p-birthdate");
                builder.OpenElement(14, "strong");
                builder.AddContent(15, Player.Club);
                builder.CloseElement();
                builder.CloseElement();
            }

            if (!string.IsNullOrEmpty(Player.ISO31661Alpha2))
            {
                builder.OpenElement(16, "div");
                builder.AddAttribute(17, "class", "p-country");
                builder.OpenElement(18, "img");
                // The flag URL is the fixed base path, then the code, then ".svg". For example,
                // code "fr" ends in "/svg/fr.svg".
                builder.AddAttribute(19, "src", "https://flags.example/content/country-flags/svg/" + Player.ISO31661Alpha2 + ".svg");
                builder.CloseElement();
                builder.AddMarkupContent(20, "\n");
                builder.AddContent(21, Player.Country);
                builder.CloseElement();
            }

            builder.CloseElement();
        }
        
    }
}
