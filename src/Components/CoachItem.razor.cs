/*
 * Renders one coach as a card that links to that coach's page. The card shows a photo or a default
 * avatar, the full name, and City and Club lines only when those values are present. Every builder
 * call uses a fixed sequence number tied to its place in the code, so the renderer can line up
 * frames between renders even when an optional block is skipped.
 */
using System.Net.Http;
using System.Net.Http.Json;
using App.ViewModel;
using App.ViewModel.User;
using Blazored.Toast;
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Web.Components
{
    public class CoachItem:ComponentBase
    {
        [Parameter]
        public CoachViewModel coach { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "a");
            builder.AddAttribute(1, "class", "coach-item");
            // The coach parameter must be set before rendering, because reading coach.Id on a null
            // coach throws here.
            builder.AddAttribute(2, "href", "/Coach/" + coach.Id.ToString());
            // An image URL that is empty or 30 characters or shorter counts as missing. For
            // example, a 25-character URL falls back to the static default avatar markup.
            if (!string.IsNullOrEmpty(coach.ImageUrl) && coach.ImageUrl.Length > 30)
            {
                builder.OpenElement(3, "img");
                builder.AddAttribute(4, "src", coach.ImageUrl);
                builder.CloseElement();
            }
            else
            {
                builder.AddMarkupContent(5, "<img src=\"/images/default-avatar.png\">");
            }

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "coach-info");

            builder.OpenElement(8, "p");
            builder.AddAttribute(9, "class", "text-center ");
            builder.AddMarkupContent(10, "<i class=\"fa fa-user\"></i>\n");
            builder.AddContent(11, coach.FirstName);
            builder.AddMarkupContent(12, "\n");
            builder.AddContent(13, coach.LastName);
            builder.CloseElement();

            // The City and Club paragraphs are each left out when their value is null or empty.
            if (!string.IsNullOrEmpty(coach.City))
            {
                builder.OpenElement(14, "p");
                builder.AddMarkupContent(15, "<i class=\"fas fa-map-marker-alt\"></i>\n");
                builder.AddContent(16, coach.City);
                builder.CloseElement();
            }

            if (!string.IsNullOrEmpty(coach.Club))
            {
                builder.OpenElement(17, "p");
                builder.AddMarkupContent(18, "<i class=\"fas fa-university\"></i>\n");
                builder.AddContent(19, coach.Club);
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
