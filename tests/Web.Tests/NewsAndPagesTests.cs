/*
 * bUnit tests that render the home, news, page and gallery components against the in-process stub
 * API set up by StubContext, then check the markup with CSS selectors. The first assertion in each
 * test runs inside WaitForAssertion because the pages load their data after the first render. The
 * assertions after it then read markup that has settled. The texts, counts and ids expected are
 * those produced by the stub's default data.
 */
using Bunit;

namespace Web.Tests;

public class NewsAndPagesTests : StubContext
{
    [Fact]
    public void HomeShowsSponsorsAndPartnersAndContact()
    {
        var cut = Render<Pages.Index>();

        // Waiting for a sponsor image first means the FindAll below sees filled columns rather
        // than the empty markup of the first render.
        cut.WaitForAssertion(() => Assert.Contains("sponsor-one.jpg", cut.Markup));
        // The first column is expected to hold the two sponsor images and no partner, and the
        // second column the partners. The supplier image appears nowhere on the page.
        var columns = cut.FindAll(".sponsor .row > div");
        Assert.Equal(2, columns[0].QuerySelectorAll("img").Length);
        Assert.Contains("partner-two.jpg", columns[1].InnerHtml);
        Assert.DoesNotContain("partner", columns[0].InnerHtml);
        Assert.DoesNotContain("supplier.jpg", cut.Markup);
        Assert.Contains("Contact Us", cut.Markup);
        // The page is expected to render four .h-box elements.
        Assert.Equal(4, cut.FindAll(".h-box").Count);
    }

    [Fact]
    public void NewsShowsTheLatestStoryAsLead()
    {
        var cut = Render<Pages.news.Index>();

        // The lead box must show the latest story's title, and the page must link on to /AllNews.
        cut.WaitForAssertion(() => Assert.Equal("Winter series draws released", cut.Find(".news-box h2").TextContent));
        Assert.Contains("href=\"/AllNews\"", cut.Markup);
    }

    [Fact]
    public void LatestNewsFillsThreeSlotsThenTheGrid()
    {
        var cut = Render<Pages.news.LatestNews>();

        // Six stories fill six boxes, three of which sit in the .col-lg-3 grid cells checked
        // below. The latest story takes the wide .col-md-8 lead.
        cut.WaitForAssertion(() => Assert.Equal(6, cut.FindAll("a.news-box").Count));
        Assert.Equal("Winter series draws released", cut.Find(".col-md-8 .news-box p").TextContent);
        Assert.Equal(3, cut.FindAll(".col-lg-3 .news-box").Count);
        // The lead box also shows the story's date in its span.
        Assert.Equal("01/12/2026", cut.Find(".col-md-8 .news-box span").TextContent);
    }

    [Fact]
    public void NewsSingleShowsTheStory()
    {
        // NewsSingle takes its id as a string, while the Gallery page below takes a Guid.
        var cut = Render<Pages.news.NewsSingle>(p => p.Add(x => x.id, "2c70b0c8-0a5d-5a49-8809-af96c2c394fe"));

        cut.WaitForAssertion(() => Assert.Equal("Ranking rules for next season", cut.Find("h1").TextContent));
        // The .txt element holds the date, and the h2 repeats the title after a "Subject: "
        // prefix.
        Assert.Equal("03/11/2026", cut.Find(".txt").TextContent);
        Assert.Equal("Subject: Ranking rules for next season", cut.Find("h2").TextContent);
        Assert.Equal("Ranking rules for next season: the full story.", cut.Find(".content p").TextContent);
    }

    [Fact]
    public void CircularListsRulesWithTheirFiles()
    {
        var cut = Render<Pages.Page.Circular>();

        // Two rules are listed, the first with three download links and the second with one, and a
        // link points into /files.
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".attach-box").Count));
        Assert.Equal(3, cut.FindAll(".attach-box")[0].QuerySelectorAll("a.download-file").Length);
        Assert.Single(cut.FindAll(".attach-box")[1].QuerySelectorAll("a.download-file"));
        Assert.Contains("/files/ranking.pdf", cut.Markup);
    }

    [Fact]
    public void AnnouncementShowsABannerForEachPosition()
    {
        var cut = Render<Pages.Page.Announcement>();

        // Seven banner links are expected, one per position, and each caption is the position name
        // followed by " banner".
        cut.WaitForAssertion(() => Assert.Equal(7, cut.FindAll(".Announcement a").Count));
        Assert.Equal("BannerCorner1 banner", cut.Find(".Announcement p").TextContent);
    }

    [Fact]
    public void GalleryListsGalleriesWithAMainImage()
    {
        var cut = Render<Pages.Gallery.Index>();

        // Only two galleries are listed: "Draft Album" is left out, and each item links to
        // /Gallery/{id}.
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".gallery-item").Count));
        Assert.DoesNotContain("Draft Album", cut.Markup);
        Assert.Contains("href=\"/Gallery/093bb195-7652-571c-81ae-b1ebd024ae32\"", cut.Markup);
    }

    [Fact]
    public async Task GallerySearchNarrowsTheListAndClearingListsAll()
    {
        var cut = Render<Pages.Gallery.Index>();
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".gallery-item").Count));

        // Typing alone does not filter; the search runs when the button next to the input is
        // clicked. The lowercase "junior" still matches "Junior Cup Dubai".
        await cut.Find("input[type=search]").ChangeAsync(new() { Value = "junior" });
        await cut.Find("input[type=search] + button").ClickAsync(new());
        Assert.Equal("Junior Cup Dubai", cut.Find(".gallery-item span").TextContent);
        Assert.Single(cut.FindAll(".gallery-item"));

        // Searching with an empty value brings back the full list of two.
        await cut.Find("input[type=search]").ChangeAsync(new() { Value = "" });
        await cut.Find("input[type=search] + button").ClickAsync(new());
        Assert.Equal(2, cut.FindAll(".gallery-item").Count);
    }

    [Fact]
    public void GalleryShowsSlidesDotsAndThumbnails()
    {
        var cut = Render<Pages.Gallery.Gallery>(p => p.Add(x => x.id, Guid.Parse("7e4fbce1-4253-58a9-be8d-d6707cd74888")));

        cut.WaitForAssertion(() => Assert.Equal("Abu Dhabi Open 2026", cut.Find("h1").TextContent));
        Assert.Equal(3, cut.FindAll(".slide").Count);
        Assert.Equal(3, cut.FindAll(".nav-dot").Count);
        // The thumbnail captions come out in the gallery's image order.
        Assert.Equal(new[] { "Final", "Trophy", "Crowd" }, cut.FindAll(".gallery-box span").Select(e => e.TextContent));
    }

    [Fact]
    public void GallerySlidesWrapAtBothEnds()
    {
        var cut = Render<Pages.Gallery.Gallery>(p => p.Add(x => x.id, Guid.Parse("7e4fbce1-4253-58a9-be8d-d6707cd74888")));
        cut.WaitForAssertion(() => Assert.Equal(3, cut.FindAll(".slide").Count));

        // Slide n's prev label targets img-(n-1) and its next label targets img-(n+1), wrapping at
        // the ends. So slide 1's prev is img-3, and slide 3's next is img-1.
        Assert.Equal(new[] { "img-3", "img-1", "img-2" }, cut.FindAll("label.prev").Select(e => e.GetAttribute("for")));
        Assert.Equal(new[] { "img-2", "img-3", "img-1" }, cut.FindAll("label.next").Select(e => e.GetAttribute("for")));
    }
}
