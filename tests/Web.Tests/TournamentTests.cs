using Bunit;

namespace Web.Tests;

public class TournamentTests : StubContext
{
    const string AbuDhabiOpen = "e2a45005-f639-52b6-9dc2-c4cbc1cbc4bb";

    [Fact]
    public void TournamentAndRankingShowsSixTopRankingBoxes()
    {
        var cut = Render<Pages.Tournament.Index>();

        cut.WaitForAssertion(() => Assert.Equal(9, cut.FindAll(".ranking-item").Count));
        Assert.Contains("href=\"/player/c38b89b1-4213-57f0-bf8b-2cd04e235db3\"", cut.Markup);
        Assert.Contains("href=\"/Rankings/MADO\"", cut.Markup);
    }

    [Fact]
    public async Task TournamentsFilterNarrowsAndMoreAppends()
    {
        var cut = Render<Pages.Tournament.Tournaments>();
        cut.WaitForAssertion(() => Assert.Contains("Beach Tennis", cut.Markup));
        Assert.Equal(4, cut.FindAll("tbody tr").Count);

        await cut.Find("button.load-more").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Equal(7, cut.FindAll("tbody tr").Count));

        await cut.FindAll("select")[0].ChangeAsync(new() { Value = "Dubai" });
        await cut.Find("button.btn-search").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll("tbody tr").Count));
        Assert.All(cut.FindAll("tbody tr td:nth-child(5)"), td => Assert.Equal("Dubai", td.TextContent));
    }

    [Fact]
    public async Task TournamentShowsEachTab()
    {
        var cut = Render<Pages.Tournament.Tournament>(p => p.Add(x => x.id, Guid.Parse(AbuDhabiOpen)));
        cut.WaitForAssertion(() => Assert.Equal("Abu Dhabi Open", cut.Find("h1").TextContent.Trim()));
        Assert.Contains("Tournament Location", cut.Markup);
        Assert.Contains("https://maps.example/abu-dhabi-open", cut.Markup);

        await Click(cut, "button", "Factsheet");
        cut.WaitForAssertion(() => Assert.Contains("Court Pro", cut.Markup));
        Assert.Contains("10/02/2026", cut.Markup);

        await Click(cut, "button", "Acceptance List");
        cut.WaitForAssertion(() => Assert.Contains("QUALIFYING", cut.Markup));
        Assert.Contains("Main Draw Direct Acceptance", cut.Markup);
        Assert.Equal(5, cut.FindAll("tbody tr").Count);

        await Click(cut, "button", "Draw Sheet");
        cut.WaitForAssertion(() => Assert.Equal(3, cut.FindAll(".draw").Count));
        Assert.Contains("Men's Doubles", cut.Markup);

        await Click(cut, "button", "Order Of Play");
        cut.WaitForAssertion(() => Assert.Contains("Centre Court", cut.Markup));
        Assert.Contains("Starts at 10:00", cut.Markup);
        await Click(cut, "button", "07/03/2026");
        cut.WaitForAssertion(() => Assert.Single(cut.FindAll(".optable tbody tr")));

        await Click(cut, "button", "Result");
        cut.WaitForAssertion(() => Assert.Contains("Men's Singles", cut.Markup));
        Assert.Equal(2, cut.FindAll("td.winner").Count(td => td.TextContent.Contains("Omar")));
    }
}
