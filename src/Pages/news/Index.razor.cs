/*
 * Renders the news landing page: a page title, a header box that features one story, and a fixed
 * row of link buttons to the other news sections. The first render happens with no data, so the
 * header container is empty. After that render, OnAfterRenderAsync asks the injected repository
 * for the latest news, stores the list in latestNews and calls StateHasChanged, and the second
 * render fills the header with the first story. The buttons are rendered on every pass, whether or
 * not the news has loaded.
 */
using App.ViewModel.News;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Web.Repositories;

namespace Web.Pages.news;

/// <summary>
///   Главная страница
/// </summary>
[Route("/news")]
public class Index : ComponentBase
{
  /// <summary>
  /// Scoped-CSS attribute added to every element this component builds so that the component's
  /// stylesheet rules match them. The same value is written literally inside ButtonsMarkup, so the
  /// two must change together.
  /// </summary>
  private const string CssScope = "b-anrkvx4ga4";

  /// <summary>
  /// Static HTML for the section buttons, inserted verbatim by AddMarkupContent. Because of that,
  /// each element carries the scope attribute by hand. The last link opens an external PDF in a new
  /// tab.
  /// </summary>
  private const string ButtonsMarkup =
    "<div class=\"row buttons-2\" b-anrkvx4ga4><a class=\"col-6 col-md-4 col-lg-2\" href=\"/AllNews\" b-anrkvx4ga4><img src=\"/images/icon/news-slim.svg\" b-anrkvx4ga4>\r\n            <p b-anrkvx4ga4>\r\n                All News\r\n            </p></a>\r\n\r\n        "
    + "<a class=\"col-6 col-md-4 col-lg-2\" href=\"/Circular\" b-anrkvx4ga4><img src=\"/images/icon/news-slim.svg\" b-anrkvx4ga4>\r\n            <p b-anrkvx4ga4>\r\n                Circular\r\n            </p></a>\r\n        "
    + "<a class=\"col-6 col-md-4 col-lg-2\" href=\"/AgeGroups\" b-anrkvx4ga4><img src=\"/images/icon/news-slim.svg\" b-anrkvx4ga4>\r\n            <p b-anrkvx4ga4>\r\n                The Age Group\r\n            </p></a>\r\n        "
    + "<a class=\"col-6 col-md-4 col-lg-2\" href=\"/Announcement\" b-anrkvx4ga4><img src=\"/images/icon/news-slim.svg\" b-anrkvx4ga4>\r\n            <p b-anrkvx4ga4>\r\n                Announcement\r\n            </p></a>\r\n        "
    + "<a class=\"col-6 col-md-4 col-lg-2\" href=\"/Gallery\" b-anrkvx4ga4><img src=\"/images/icon/news-slim.svg\" b-anrkvx4ga4>\r\n            <p b-anrkvx4ga4>\r\n                Gallery\r\n            </p></a>\r\n        "
    + "<a class=\"col-6 col-md-4 col-lg-2\" target=\"_blank\" href=\"https://sports-association.example/o/Upload/RoadToMADO.pdf\" b-anrkvx4ga4><img src=\"/images/icon/news-slim.svg\" b-anrkvx4ga4>\r\n            <p b-anrkvx4ga4>\r\n                Road To MADO ...\r\n            </p></a></div>";

  /// <summary>
  /// Null means "not loaded yet", and it also serves as the guard that stops OnAfterRenderAsync
  /// from loading twice.
  /// </summary>
  private List<SimpleNewsViewModel>? latestNews
  {
    get;
    set;
  }

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    // Each sequence number identifies a fixed source position for Blazor's diff and must stay a
    // constant literal. Reusing or shuffling the numbers makes the diff match the wrong frames
    // between renders.
    builder.OpenComponent<PageTitle>(0);
    builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Latest News")));
    builder.CloseComponent();
    builder.AddMarkupContent(3, "\r\n");

    builder.OpenElement(4, "div");
    builder.AddAttribute(5, "class", "single-page");
    builder.AddAttribute(6, CssScope);

    builder.OpenElement(7, "div");
    builder.AddAttribute(8, "class", "header-container");
    builder.AddAttribute(9, CssScope);
    // Both a null list (before load) and an empty list leave the header container empty. Otherwise
    // only the first item is shown: a list of five stories renders just story 0 here.
    if (latestNews != null && latestNews.Any())
    {
      var lead = latestNews.First();

      builder.OpenElement(10, "a");
      // Links to the single-story route, where NewsSingle parses this segment as a GUID.
      builder.AddAttribute(11, "href", "/news/" + lead.Id.ToString());
      builder.AddAttribute(12, "class", "news-box");
      builder.AddAttribute(13, CssScope);

      builder.OpenElement(14, "div");
      builder.AddAttribute(15, "class", "row");
      builder.AddAttribute(16, CssScope);

      builder.OpenElement(17, "div");
      builder.AddAttribute(18, "class", "col-12");
      builder.AddAttribute(19, CssScope);
      builder.OpenElement(20, "div");
      builder.AddAttribute(21, CssScope);
      builder.OpenElement(22, "img");
      builder.AddAttribute(23, "src", lead.ImageThumb);
      builder.AddAttribute(24, CssScope);
      builder.CloseElement();
      builder.CloseElement();
      builder.CloseElement();

      builder.AddMarkupContent(25, "\r\n                    ");

      builder.OpenElement(26, "div");
      builder.AddAttribute(27, "class", "col-12 ");
      builder.AddAttribute(28, CssScope);
      builder.OpenElement(29, "div");
      builder.AddAttribute(30, CssScope);
      builder.OpenElement(31, "h2");
      builder.AddAttribute(32, CssScope);
      builder.AddContent(33, lead.Title);
      builder.CloseElement();
      builder.AddMarkupContent(34, "\r\n                            ");
      builder.OpenElement(35, "p");
      builder.AddAttribute(36, CssScope);
      builder.AddContent(37, lead.Summary);
      builder.CloseElement();
      builder.CloseElement();
      builder.CloseElement();

      builder.CloseElement();
      builder.CloseElement();
    }
    // Closes header-container. The buttons that follow sit outside the if, so they render whether
    // or not the news has loaded.
    builder.CloseElement();

    builder.AddMarkupContent(38, "\r\n    ");
    builder.AddMarkupContent(39, ButtonsMarkup);
    builder.CloseElement();
  }

  protected override async Task OnAfterRenderAsync(bool firstRender)
  {
    // firstRender is true only once per component instance, so the load runs once. The null check
    // also skips the call if the list is already set.
    if (firstRender && latestNews == null)
    {
      latestNews = await newsRepository.GetLatestNews();
      // Assigning the field inside OnAfterRenderAsync does not re-render on its own. Without this
      // call, the header would stay empty until something else triggered a render.
      StateHasChanged();
    }
  }

  /// <summary>
  ///   Репозиторий
  /// </summary>
  [Inject]
  private INewsRepository newsRepository { get; set; } = null!;
}
