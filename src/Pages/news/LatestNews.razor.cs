/*
 * Renders a page of the latest stories in three tiers, followed by a link to the full news list.
 * The first story goes in a wide column, the next two stack in a narrow side column, and every
 * further story becomes a card in a grid. The list starts null, so the first render shows only the
 * heading. OnAfterRenderAsync then loads the list from the injected repository and calls
 * StateHasChanged to render the stories. NewsAt guards the three fixed slots against short lists,
 * and RenderNewsBox builds each story card.
 */
using App.ViewModel.News;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Web.Repositories;

namespace Web.Pages.news;

/// <summary>
///   Последние новости
/// </summary>
[Route("/LatestNews")]
public class LatestNews : ComponentBase
{
  /// <summary>
  /// Scoped-CSS attribute for this component's stylesheet. The same value is repeated literally
  /// inside the markup strings below, so keep them in step.
  /// </summary>
  private const string CssScope = "b-u4utn4tg4p";

  /// <summary>
  /// Null means not loaded. It gates the whole story area in the render and the one-time load after
  /// the first render.
  /// </summary>
  private List<SimpleNewsViewModel>? data
  {
    get;
    set;
  }

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.OpenComponent<PageTitle>(0);
    builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Latest News")));
    builder.CloseComponent();
    builder.AddMarkupContent(3, "\r\n");

    builder.OpenElement(4, "content");
    builder.AddAttribute(5, CssScope);
    builder.AddMarkupContent(6, "<h3 class=\"page-title\" b-u4utn4tg4p><span b-u4utn4tg4p>\r\n            Latest News\r\n        </span></h3>\r\n\r\n    ");

    builder.OpenElement(7, "div");
    builder.AddAttribute(8, "class", "row mt-5");
    builder.AddAttribute(9, CssScope);
    // A non-null but empty list still renders the side column, the empty grid and the More News
    // link.
    if (data != null)
    {
      // Slots are chosen by index. For five stories: item 0 is wide, items 1 and 2 go in the side
      // column, and items 3 and 4 go in the grid. With two stories, the side column holds only
      // item 1.
      var first = NewsAt(0);
      if (first != null)
      {
        RenderNewsBox(builder, 10, "col-12 col-md-8", first);
      }

      builder.OpenElement(11, "div");
      builder.AddAttribute(12, "class", "col-12 col-md-4");
      builder.AddAttribute(13, CssScope);
      builder.OpenElement(14, "div");
      builder.AddAttribute(15, "class", "row");
      builder.AddAttribute(16, CssScope);

      var second = NewsAt(1);
      if (second != null)
      {
        RenderNewsBox(builder, 17, "col-12 mt-3 mt-md-0", second);
      }

      var third = NewsAt(2);
      if (third != null)
      {
        RenderNewsBox(builder, 18, "col-12 mt-3", third);
      }

      builder.CloseElement();
      builder.CloseElement();

      builder.OpenElement(19, "div");
      builder.AddAttribute(20, "class", "col-12");
      builder.AddAttribute(21, CssScope);
      builder.OpenElement(22, "div");
      builder.AddAttribute(23, "class", "row");
      builder.AddAttribute(24, CssScope);
      // Every card in the loop shares sequence 25 inside its own region. Blazor therefore matches
      // cards by position, and a reordered list updates the cards in place.
      for (var i = 3; i < data.Count; i++)
      {
        RenderNewsBox(builder, 25, "col-6 col-md-4 col-lg-3 mt-3", data[i]);
      }
      builder.CloseElement();
      builder.CloseElement();

      builder.AddMarkupContent(26, "\r\n            ");
      builder.AddMarkupContent(27, "<div class=\"col-12 mt-3 text-center\" b-u4utn4tg4p><a class=\"btn btn-dark w-50\" href=\"/AllNews\" b-u4utn4tg4p>\r\n                    More News...    \r\n                </a></div>");
    }
    builder.CloseElement();
    builder.CloseElement();
  }

  private SimpleNewsViewModel? NewsAt(int index)
  {
    // Returns null instead of throwing when the list is too short. For example, index 2 on a
    // two-item list yields null and that slot is skipped.
    return data != null && index < data.Count ? data[index] : null;
  }

  private static void RenderNewsBox(RenderTreeBuilder builder, int sequence, string columnClass, SimpleNewsViewModel item)
  {
    // The region gives each card its own sequence-number space, so the inner numbers 0 to 17 can
    // repeat on every call without clashing with the caller's numbers.
    builder.OpenRegion(sequence);

    builder.OpenElement(0, "div");
    builder.AddAttribute(1, "class", columnClass);
    builder.AddAttribute(2, CssScope);

    builder.OpenElement(3, "a");
    builder.AddAttribute(4, "class", "news-box");
    builder.AddAttribute(5, "href", "/news/" + item.Id.ToString());
    builder.AddAttribute(6, CssScope);

    builder.OpenElement(7, "img");
    builder.AddAttribute(8, "src", item.ImageThumb);
    builder.AddAttribute(9, CssScope);
    builder.CloseElement();

    builder.AddMarkupContent(10, "\r\n                        ");
    builder.OpenElement(11, "p");
    builder.AddAttribute(12, CssScope);
    builder.AddContent(13, item.Title);
    builder.CloseElement();

    builder.AddMarkupContent(14, "\r\n                        ");
    builder.OpenElement(15, "span");
    builder.AddAttribute(16, CssScope);
    builder.AddContent(17, item.Date.ToShortDateString2());
    builder.CloseElement();

    builder.CloseElement();
    builder.CloseElement();

    builder.CloseRegion();
  }

  protected override async Task OnAfterRenderAsync(bool firstRender)
  {
    if (firstRender && data == null)
    {
      // Runs once, after the first render. Assigning data here does not re-render by itself, so
      // StateHasChanged is what makes the stories appear.
      data = await newsRepository.GetLatestNews();
      StateHasChanged();
    }
  }

  /// <summary>
  /// Репозиторий
  /// </summary>
  [Inject]
  private INewsRepository newsRepository { get; set; } = null!;
}
