/*
 * Checks the paged list pages and the rankings page against StubContext data. Each list shows four
 * cards at first, More appends the rest, and a search replaces the list with matching cards only.
 * The rankings test changes the date and age-group selects and checks that the table follows both.
 */
using Bunit;

namespace Web.Tests;

public class ListPagesTests : StubContext
{
    /// <summary>
    /// Rows give the page type, card selector, count after one More, search text and expected
    /// matches; each count stays under eight, so one More shows every item.
    /// </summary>
    [Theory]
    [InlineData(typeof(Pages.news.AllNews), "a.news-box", 6, "courts", 1)]
    [InlineData(typeof(Pages.ClubCoachPlayer.Clubs), "a.club-item", 5, "TENNIS", 3)]
    [InlineData(typeof(Pages.ClubCoachPlayer.Coaches), "a.coach-item", 5, "ra", 3)]
    [InlineData(typeof(Pages.ClubCoachPlayer.Players), "a.player-item", 6, "sa", 3)]
    public async Task SearchNarrowsAndMoreAppends(Type page, string card, int all, string search, int found)
    {
        var cut = Render(builder => { builder.OpenComponent(0, page); builder.CloseComponent(); });
        // The first page holds four cards.
        cut.WaitForAssertion(() => Assert.Equal(4, cut.FindAll(card).Count));

        await cut.Find("button.load-more").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Equal(all, cut.FindAll(card).Count));

        // Found is below the count already shown, so the search has to replace the cards rather
        // than append to them.
        await cut.Find("input[type=search]").ChangeAsync(new() { Value = search });
        cut.WaitForAssertion(() => Assert.Equal(found, cut.FindAll(card).Count));
        // Each card must contain the search text regardless of case, as TENNIS and courts show.
        Assert.All(cut.FindAll(card), e => Assert.Contains(search, e.TextContent, StringComparison.OrdinalIgnoreCase));
    }

    [Fact]
    public async Task RankingTableFollowsTheChosenDateAndAgeGroup()
    {
        var cut = Render<Pages.Tournament.Rankings>(p => p.Add(x => x.kind, "UAE"));
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll("tbody tr").Count));
        // Dates are listed newest first and shown as day/month/year.
        Assert.Equal(new[] { "01/12/2026", "01/11/2026" }, cut.FindAll("select")[0].Children.Select(o => o.TextContent));
        Assert.Equal("Omar Saeed", cut.Find("tbody tr td a").TextContent);
        // The first load asks for the newest date, sent as yyyy-MM-dd.
        Assert.Contains("/v1/Ranking/GetRanking?date=2026-12-01&ageGroupId=", Requests.Last());

        // Option values are ISO dates while their labels are day/month/year.
        await cut.FindAll("select")[0].ChangeAsync(new() { Value = "2026-11-01" });
        cut.WaitForAssertion(() => Assert.Equal("Karim Nasser", cut.Find("tbody tr td a").TextContent));

        // With this age group the November date has no rows, so the table empties; switching back
        // to December then shows that group's first row, so both filters apply together.
        await cut.FindAll("select")[2].ChangeAsync(new() { Value = "d832173d-56f6-4840-b910-a37cc8aa9bca" });
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("tbody tr")));
        await cut.FindAll("select")[0].ChangeAsync(new() { Value = "2026-12-01" });
        cut.WaitForAssertion(() => Assert.Equal("Yousef Amin", cut.Find("tbody tr td a").TextContent));
    }
}
