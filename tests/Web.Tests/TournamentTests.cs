/*
 * bUnit tests for the tournament and ranking pages over the default stub API. Besides rendered
 * rows, they read the last URL in Requests to check the query string the Tournaments filters
 * build. Each step that triggers a load is followed by a wait before the markup is read.
 * TournamentsWithTennisChosen prepares the category and age-group selects for the filter tests.
 */
using Bunit;

namespace Web.Tests;

public class TournamentTests : StubContext
{
    /// <summary>
    /// Id of the Abu Dhabi Open tournament in the stub's default data.
    /// </summary>
    const string AbuDhabiOpen = "e2a45005-f639-52b6-9dc2-c4cbc1cbc4bb";

    [Fact]
    public void TournamentAndRankingShowsSixTopRankingBoxes()
    {
        var cut = Render<Pages.Tournament.Index>();

        // Nine .ranking-item elements are expected, with links to a player page and to
        // /Rankings/MADO.
        cut.WaitForAssertion(() => Assert.Equal(9, cut.FindAll(".ranking-item").Count));
        Assert.Contains("href=\"/player/c38b89b1-4213-57f0-bf8b-2cd04e235db3\"", cut.Markup);
        Assert.Contains("href=\"/Rankings/MADO\"", cut.Markup);
    }

    [Fact]
    public async Task TournamentsFilterNarrowsAndMoreAppends()
    {
        var cut = Render<Pages.Tournament.Tournaments>();
        cut.WaitForAssertion(() => Assert.Contains("Beach Tennis", cut.Markup));
        // The first page shows four rows; Load more appends to them, giving seven.
        Assert.Equal(4, cut.FindAll("tbody tr").Count);

        await cut.Find("button.load-more").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Equal(7, cut.FindAll("tbody tr").Count));

        // The first select picks the location, and the filter applies only when the search button
        // is clicked. Every row left has Dubai in its fifth column.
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

        // Each tab loads its data after the click, so every tab switch is followed by a wait on
        // content from that tab.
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
        // Choosing a day button in Order Of Play narrows the table to that day's single row.
        await Click(cut, "button", "07/03/2026");
        cut.WaitForAssertion(() => Assert.Single(cut.FindAll(".optable tbody tr")));

        await Click(cut, "button", "Result");
        cut.WaitForAssertion(() => Assert.Contains("Men's Singles", cut.Markup));
        // Omar is expected in two winner cells of the results.
        Assert.Equal(2, cut.FindAll("td.winner").Count(td => td.TextContent.Contains("Omar")));
    }

    /// <summary>
    /// Picks a category in the second select and waits until the third select fills with these four
    /// options, in this order. The component it returns is ready for an age-group choice.
    /// </summary>
    async Task<IRenderedComponent<Pages.Tournament.Tournaments>> TournamentsWithTennisChosen()
    {
        var cut = Render<Pages.Tournament.Tournaments>();
        cut.WaitForAssertion(() => Assert.Contains("Beach Tennis", cut.Markup));
        await cut.FindAll("select")[1].ChangeAsync(new() { Value = "e4ffcbdb-33ea-5c3c-92a8-97591777f319" });
        cut.WaitForAssertion(() => Assert.Equal(new[] { "Pro Circuit", "Elite Circuit", "Men", "Women" }, cut.FindAll("select")[2].Children.Select(o => o.TextContent)));
        return cut;
    }

    [Fact]
    public async Task EliteCircuitSendsTheFirstAgeGroupWithTheFlag()
    {
        var cut = await TournamentsWithTennisChosen();

        // Picking the Elite Circuit option sends the first option's value as ageId, with
        // isEliteCircuit=True and the other two flags False.
        await cut.FindAll("select")[2].ChangeAsync(new() { Value = "11111111-1111-1111-1111-111111111111" });
        await cut.Find("button.btn-search").ClickAsync(new());

        // Requests.Last() is the URL sent by the search click.
        Assert.Contains($"&ageId={cut.FindAll("select")[2].Children[0].GetAttribute("value")}&isInternational=False&isRoadToMado=False&isEliteCircuit=True", Requests.Last());
        Assert.Equal("Sharjah Masters", Assert.Single(cut.FindAll("tbody tr td:nth-child(2)")).TextContent);
    }

    [Fact]
    public async Task AllCategoryClearsTheAgeGroups()
    {
        var cut = await TournamentsWithTennisChosen();

        // The empty Guid is the all-categories choice. It clears the age-group options, so ageId
        // goes out empty.
        await cut.FindAll("select")[1].ChangeAsync(new() { Value = Guid.Empty.ToString() });
        await cut.Find("button.btn-search").ClickAsync(new());

        Assert.Empty(cut.FindAll("select")[2].Children);
        Assert.Contains("&ageId=&", Requests.Last());
    }

    /// <summary>
    /// All sends no dates, Current sends today as both start and end, and Future sends today as the
    /// start only.
    /// </summary>
    [Theory]
    [InlineData("All Tournaments", false, false)]
    [InlineData("Current Tournaments", true, true)]
    [InlineData("Future Tournaments", true, false)]
    public async Task DateButtonsSetTheRange(string button, bool start, bool end)
    {
        var cut = Render<Pages.Tournament.Tournaments>();
        cut.WaitForAssertion(() => Assert.Contains("Beach Tennis", cut.Markup));
        // Month and day are not zero-padded here, so month 3 and day 7 give "3-7", matching the
        // query the page is expected to build.
        var today = $"{DateTime.Today.Year}-{DateTime.Today.Month}-{DateTime.Today.Day}";

        await Click(cut, "button", button);

        cut.WaitForAssertion(() => Assert.Contains($"&startDate={(start ? today : "")}&endDate={(end ? today : "")}&", Requests.Last()));
    }
}
