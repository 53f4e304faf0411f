/*
 * Renders the club, coach and player pages against StubContext for fixed ids and checks what they
 * show. Each test first waits for a count or text that appears only once data has arrived, then
 * checks the rest of the markup directly.
 */
using Bunit;

namespace Web.Tests;

public class ClubCoachPlayerTests : StubContext
{
    [Fact]
    public void ClubShowsItsAddressesCoachesAndPlayers()
    {
        var cut = Render<Pages.ClubCoachPlayer.Club>(p => p.Add(x => x.id, Guid.Parse("7319c7be-286b-5609-8fdf-5a98726785cc")));

        // Waits on the player list, then expects the name, coaches and addresses to be rendered by
        // that time.
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".player-item").Count));
        Assert.Contains("Marina Tennis Club", cut.Markup);
        Assert.Equal(2, cut.FindAll(".coach-item").Count);
        Assert.Contains("Marina Walk 7, Dubai", cut.Markup);
        Assert.Contains("Main courts", cut.Markup);
    }

    [Fact]
    public void CoachShowsTheCoachAndTheirPlayers()
    {
        var cut = Render<Pages.ClubCoachPlayer.Coach>(p => p.Add(x => x.id, Guid.Parse("2fa857eb-2c37-5ac0-8531-2eb3a900e08a")));

        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".player-item").Count));
        Assert.Contains("Ahmed", cut.Find("h2").TextContent);
        Assert.Contains("href=\"/Club/7319c7be-286b-5609-8fdf-5a98726785cc\"", cut.Markup);
        Assert.Contains("Layla", cut.Markup);
    }

    [Fact]
    public async Task PlayerShowsProfileAndSearchesATabsActivity()
    {
        var cut = Render<Pages.ClubCoachPlayer.Player>(p => p.Add(x => x.id, Guid.Parse("c38b89b1-4213-57f0-bf8b-2cd04e235db3")));
        cut.WaitForAssertion(() => Assert.Contains("Two-handed", cut.Markup));
        Assert.Contains("Racquet Co", cut.Markup);

        // Picks the Singles button, then the Old Activity tab, before counting the active pane's
        // rows.
        await Click(cut, "button", "Singles");
        await Click(cut, "button", "Old Activity");
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".tab-pane.active tbody tr").Count));
        // Upper-case COASTAL still finds Coastal Cup 2020, so the search ignores case.
        await cut.Find("input[type=search]").InputAsync(new() { Value = "COASTAL" });
        // The search runs on a click of the button right after the input.
        await cut.Find("input[type=search] + button").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Single(cut.FindAll(".tab-pane.active tbody tr")));
        Assert.Contains("Coastal Cup 2020", cut.Find(".tab-pane.active tbody tr").TextContent);
    }

    /// <summary>
    /// Each row gives a club id, its name, the tab expected to open active and its number of
    /// address cards; tab labels are compared exactly.
    /// </summary>
    [Theory]
    [InlineData("7319c7be-286b-5609-8fdf-5a98726785cc", "Marina Tennis Club", "Coache's", 2)]
    [InlineData("8b621843-0f42-5128-9acd-fa37d166aba3", "Oasis Sports Club", "Player's", 1)]
    [InlineData("2ed89495-4163-5679-aa04-a869f68e5158", "Harbour Tennis Centre", "Address", 1)]
    public void ClubOpensCoachesElsePlayersElseAddress(string id, string name, string tab, int addresses)
    {
        var cut = Render<Pages.ClubCoachPlayer.Club>(p => p.Add(x => x.id, Guid.Parse(id)));

        cut.WaitForAssertion(() => Assert.Contains(name, cut.Markup));
        // Polls as well, so the active tab is checked only after loading has settled it.
        cut.WaitForAssertion(() => Assert.Equal(tab, cut.Find("button.active").TextContent));
        Assert.Equal(addresses, cut.FindAll(".address .card").Count);
    }
}
