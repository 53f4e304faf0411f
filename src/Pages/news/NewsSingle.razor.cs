/*
 * Renders one news story chosen by the id route segment. The page shows the title in the page
 * title and heading, then the main image, date, subject, summary and the body HTML. newsItem is
 * null on the first render, so every field is read through null-conditional access and the page
 * shows an empty frame. OnAfterRenderAsync parses id as a GUID, fetches the story from the
 * injected repository and calls StateHasChanged so the frame is filled in.
 */
using App.ViewModel.News;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Web.Repositories;

namespace Web.Pages.news;

/// <summary>
/// Страница отображения новости
/// </summary>
[Route("/News/{id}")]
public class NewsSingle : ComponentBase
{
  /// <summary>
  /// Scoped-CSS attribute for this component's stylesheet. The same value is also written literally
  /// in the markup strings below, so they must change together.
  /// </summary>
  private const string CssScope = "b-eq97txc33k";

  /// <summary>
  ///   Идентификатор новости
  /// </summary>
  [Parameter]
  public string? id
  {
    // Filled by the router from the {id} segment. It is typed as a string with no route
    // constraint, so any value matches the route and is checked only by the GUID parse.
    get;
    set;
  }


  /// <summary>
  /// Stays null until the story loads, and remains null when id is not a GUID. The render reads it
  /// only through ?., so null yields empty elements.
  /// </summary>
  private NewsViewModel? newsItem
  {
    get; set;
  }

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.OpenComponent<PageTitle>(0);
    // The page title is empty until the story arrives, because the content is null.
    builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, newsItem?.Title)));
    builder.CloseComponent();
    builder.AddMarkupContent(3, "\r\n\r\n");

    builder.OpenElement(4, "div");
    builder.AddAttribute(5, "class", "row");
    builder.AddAttribute(6, CssScope);
    builder.OpenElement(7, "div");
    builder.AddAttribute(8, "class", "col-12 col-md-10 col-lg-8 offset-md-1 offset-lg-2");
    builder.AddAttribute(9, CssScope);
    builder.OpenElement(10, "div");
    builder.AddAttribute(11, "class", "single-news ");
    builder.AddAttribute(12, CssScope);

    builder.OpenElement(13, "h1");
    builder.AddAttribute(14, CssScope);
    builder.AddContent(15, newsItem?.Title);
    builder.CloseElement();

    builder.AddMarkupContent(16, "\r\n            ");
    builder.OpenElement(17, "div");
    builder.AddAttribute(18, "class", "img-container");
    builder.AddAttribute(19, CssScope);
    builder.OpenElement(20, "img");
    builder.AddAttribute(21, "src", newsItem?.MainImage);
    builder.AddAttribute(22, "alt", newsItem?.Title);
    builder.AddAttribute(23, "title", newsItem?.Title);
    builder.AddAttribute(24, CssScope);
    builder.CloseElement();
    builder.CloseElement();

    builder.AddMarkupContent(25, "\r\n            ");
    builder.OpenElement(26, "div");
    builder.AddAttribute(27, "class", "field mt-3");
    builder.AddAttribute(28, CssScope);
    builder.AddMarkupContent(29, "<span class=\"lbl\" b-eq97txc33k><img src=\"/images/icon/calendar.svg\" b-eq97txc33k>\r\n                    Date:\r\n                </span>\r\n                ");
    builder.OpenElement(30, "span");
    builder.AddAttribute(31, "class", "txt");
    builder.AddAttribute(32, CssScope);
    // When newsItem is null, the whole chain short-circuits to null, so the date extension is not
    // called before the load.
    builder.AddContent(33, newsItem?.Date.ToShortDateString2());
    builder.CloseElement();
    builder.CloseElement();

    builder.AddMarkupContent(34, "\r\n            ");
    builder.OpenElement(35, "h2");
    builder.AddAttribute(36, "class", "mt-3");
    builder.AddAttribute(37, CssScope);
    builder.AddContent(38, newsItem?.Subject);
    builder.CloseElement();

    builder.AddMarkupContent(39, "\r\n            ");
    builder.OpenElement(40, "p");
    builder.AddAttribute(41, "class", "mt-4");
    builder.AddAttribute(42, CssScope);
    builder.OpenElement(43, "strong");
    builder.AddAttribute(44, CssScope);
    builder.AddContent(45, newsItem?.Summary);
    builder.CloseElement();
    builder.CloseElement();

    builder.AddMarkupContent(46, "\r\n            ");
    builder.OpenElement(47, "div");
    builder.AddAttribute(48, "class", "content mt-5");
    builder.AddAttribute(49, CssScope);
    // Casting to MarkupString makes Blazor insert Text as raw HTML instead of escaped text, so
    // tags stored in the story body render as markup.
    builder.AddContent(50, (MarkupString)newsItem?.Text);
    builder.CloseElement();

    builder.CloseElement();
    builder.CloseElement();
    builder.CloseElement();
    builder.AddMarkupContent(51, "\r\n<div class=\"container\" b-eq97txc33k></div>");
  }

  protected override async Task OnAfterRenderAsync(bool firstRender)
  {
    // The story is loaded only on the first render. If the route id changes while the same
    // component instance is reused, the page keeps the earlier story.
    // A route value that is not a valid GUID loads nothing and leaves the empty frame.
    if (firstRender && Guid.TryParse(id, out var newsId))
    {
      newsItem = await NewsRepository.GetById(newsId);
      // Assigning newsItem here does not re-render on its own. This call replaces the empty frame
      // with the loaded story.
      StateHasChanged();
    }
  }

  /// <summary>
  ///   Репозиторий
  /// </summary>
  [Inject]
  private INewsRepository NewsRepository { get; set; } = null!;
}
