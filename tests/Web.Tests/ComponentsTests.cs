/*
 * Renders shared components directly with bUnit: the loading widgets and login redirect, both draw
 * layouts fed a hand-built draw, and the result page over an HttpClient that always fails. The
 * draw tests run once per layout through RenderDraw, which builds the component from its Type and
 * passes the draw as its data parameter.
 */
using App.ViewModel.Tournament;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Web.Components;

namespace Web.Tests;

public class ComponentsTests : BunitContext
{
    [Fact]
    public void LoadingReportsProgressAndLoginRedirectLeavesForLogin()
    {
        // bUnit's JS interop is strict by default, so the call LoadingIndicator makes with 50 must
        // be set up; VerifyInvoke below checks that it happened.
        JSInterop.SetupVoid("blazorLoading.updateProgress", 50);

        Assert.Contains("spinner-border", Render<Loading>().Markup);
        Assert.Contains("loading-bar", Render<LoadingIndicator>().Markup);
        JSInterop.VerifyInvoke("blazorLoading.updateProgress");
        Render<LoginRedirect>();
        // LoginRedirect navigates on render, and bUnit's NavigationManager keeps the target, so
        // Uri ends with /login.
        Assert.EndsWith("/login", Services.GetRequiredService<NavigationManager>().Uri);
    }

    /// <summary>
    /// Fresh ids each run; only their identity matters, to tie WinnerId to a side.
    /// </summary>
    static readonly Guid One = Guid.NewGuid(), Two = Guid.NewGuid(), Three = Guid.NewGuid(), Four = Guid.NewGuid();

    /// <summary>
    /// Two semifinals and a final: the first won by player one with a tiebreak in set two, the
    /// second won by player two in three sets, and the final holding a bye with no winner.
    /// </summary>
    static readonly TournamentDrawViewModel Draw = new()
    {
        DrawName = "Men's Singles",
        Rounds = new()
        {
            new() { Name = "Semifinal", UserDraws = new()
            {
                new() { PlayerOneId = One, PlayerOneFirstName = "Omar", PlayerTwoId = Two, PlayerTwoFirstName = "Karim", WinnerId = One, Set1 = "6-4", Set2 = "7-6", TieBreaks = "-5-" },
                new() { PlayerOneId = Three, PlayerOneFirstName = "Sara", IsQualifierPlayerOne = true, PlayerTwoId = Four, PlayerTwoFirstName = "Yousef", WinnerId = Four, Set1 = "6-3", Set2 = "4-6", Set3 = "6-7", TieBreaks = "--4" },
            } },
            new() { Name = "Final", UserDraws = new() { new() { PlayerOneId = One, PlayerOneFirstName = "Omar", IsByePlayerTwo = true } } },
        },
    };

    /// <summary>
    /// Builds the component from a Type so one Theory covers both layouts; the attribute name data
    /// must match the components' parameter.
    /// </summary>
    IRenderedComponent<IComponent> RenderDraw(Type draw, TournamentDrawViewModel data) =>
        Render(builder => { builder.OpenComponent(0, draw); builder.AddAttribute(1, "data", data); builder.CloseComponent(); });

    [Theory]
    [InlineData(typeof(TournamentDraw), 4)]
    [InlineData(typeof(TournamentDrawDouble), 8)]
    public void DrawShowsScoresFromTheWinnersSideWithLabelsAndFirstRoundNumbers(Type draw, int drawNumbers)
    {
        var cut = RenderDraw(draw, Draw);

        var results = cut.FindAll(".match-result").Select(e => e.TextContent).ToList();
        // Player one won, so the sets print as stored; the two trailing spaces are expected even
        // with no third set.
        Assert.Equal("6-4 7-6(5)  ", results[0]);
        // Player two won, so every set is flipped: 6-3 becomes 3-6, 6-7 becomes 7-6, and (4) comes
        // from the third TieBreaks character.
        Assert.Equal("3-6 6-4 7-6(4) ", results[1]);
        // Empty winner cells are dropped; only the two semifinal winners carry a name, since the
        // final has no WinnerId.
        Assert.Equal(new[] { "Omar", "Yousef" }, cut.FindAll(".winner-player").Select(e => e.TextContent.Trim()).Where(t => t != ""));
        Assert.Contains("Qualifier", cut.FindAll(".ud-r-1 .player-name").Single(e => e.TextContent.Contains("Sara")).TextContent);
        Assert.Contains(cut.FindAll(".ud-r-2 .player-name"), e => e.TextContent.Trim() == "Bye");
        // First-round slots are numbered 1 to 4 for singles (two matches, two sides) and 1 to 8
        // for doubles, while second-round slots show player names instead.
        Assert.Equal(Enumerable.Range(1, drawNumbers).Select(n => n.ToString()), cut.FindAll(".ud-r-1 .player > div:first-child").Select(e => e.TextContent));
        Assert.All(cut.FindAll(".ud-r-2 .player > div:first-child"), e => Assert.Contains("player-name", e.ClassName));
    }

    [Theory]
    [InlineData(typeof(TournamentDraw), "1410")]
    [InlineData(typeof(TournamentDrawDouble), "2340")]
    public void DrawSpacesRoundSixFromItsFeedersAndShowsADrawWithoutRounds(Type draw, string marginTop)
    {
        // Six rounds of one empty match each, enough to reach .ud-r-6.
        var six = Enumerable.Range(1, 6).Select(n => new TournamentDrawRoundViewModel { Name = "Round " + n, UserDraws = new() { new() } }).ToList();

        // Round six's top margin comes from its feeder rounds and differs by layout: 1410 px for
        // singles, 2340 px for doubles.
        Assert.StartsWith($"margin-top:{marginTop}px;", RenderDraw(draw, new() { Rounds = six }).Find(".ud-r-6 > div").GetAttribute("style"));
        // With Rounds null, the component still renders the draw name.
        Assert.Equal("Mixed Doubles", RenderDraw(draw, new() { DrawName = "Mixed Doubles" }).Find("h2").TextContent);
    }

    [Fact]
    public void ResultFetchFailureReachesTheRenderer()
    {
        // Every request throws HttpRequestException; AddServices then builds the real repositories
        // on this client.
        Services.AddScoped(_ => new HttpClient(new Unreachable()) { BaseAddress = new Uri("http://localhost/") });
        Program.AddServices(Services);

        // ErrorBoundary renders the exception message, so the test passes only if the failure
        // leaves TournamentResult rather than being caught inside it.
        var cut = Render<ErrorBoundary>(p => p.AddChildContent<TournamentResult>().Add(x => x.ErrorContent, e => e.Message));
        cut.WaitForAssertion(() => Assert.Contains("unreachable", cut.Markup));
    }

    /// <summary>
    /// Fails every send with the message the test looks for.
    /// </summary>
    class Unreachable : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
            throw new HttpRequestException("unreachable");
    }
}
