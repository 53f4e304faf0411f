/*
 * Tests that need data of their own run over a second stub host, whose data file is written to a
 * temp path with dates placed relative to today. Passing that host to the base constructor makes
 * every render in this class use it. The HttpService test stands apart and uses the Echo handler
 * instead of any host. It checks how service calls unwrap the statusCode/data envelope, how they
 * treat a 404, and what content type they send.
 */
using System.Net;
using System.Text;
using App.Common;
using App.ViewModel.Sponsor;
using Bunit;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Web.Services;

namespace Web.Tests;

public class RulesTests : StubContext
{
    /// <summary>
    /// Passing this class's Stub replaces the default host, so Requests and every page see the file
    /// written below.
    /// </summary>
    public RulesTests() : base(Stub)
    {
    }

    /// <summary>
    /// Titled has a rank with winnerCount 2 and Untitled a rank with 0, which drives the Title
    /// column theory.
    /// </summary>
    const string Titled = "10000000-0000-0000-0000-000000000001", Untitled = "10000000-0000-0000-0000-000000000002";

    /// <summary>The stub over a data file of its own, whose dates stand around the one-year cutoff.</summary>
    static readonly WebApplicationFactory<global::Program> Stub = new WebApplicationFactory<global::Program>().WithWebHostBuilder(builder =>
    {
        // Date(days) gives a quoted JSON date that many days after the point one year before
        // today. Date(0) falls on that cutoff, Date(-1) one day past it, and Date(-400) well
        // beyond it.
        string Date(int days) => $"\"{DateTime.Today.AddYears(-1).AddDays(days):yyyy-MM-dd}\"";
        var file = Path.GetTempFileName();
        // In the $$ raw string, single braces stay JSON and {{...}} interpolates the constants and
        // Date calls.
        File.WriteAllText(file, $$"""
        {
          "news": [ { "id": "20000000-0000-0000-0000-000000000001", "title": "Newer", "date": "2026-02-01" },
                    { "id": "20000000-0000-0000-0000-000000000002", "title": "Older", "date": "2026-01-01" } ],
          "players": [
            { "id": "{{Titled}}", "firstName": "Omar", "ranks": [ { "ageGroupName": "Men", "rank": 1, "winnerCount": 2 } ],
              "tournaments": [ { "kind": "single", "name": "Edge Cup", "end": {{Date(0)}}, "point": 10 },
                               { "kind": "single", "name": "Old Cup", "end": {{Date(-1)}}, "point": 1200 },
                               { "kind": "single", "name": "Open Cup", "end": null, "point": 5 },
                               { "kind": "double", "name": "Old Doubles", "end": {{Date(-400)}}, "point": 50 } ] },
            { "id": "{{Untitled}}", "firstName": "Layla", "ranks": [ { "ageGroupName": "Women", "rank": 3, "winnerCount": 0 } ] } ]
        }
        """);
        // The file's path is handed to the host under the setting key "data".
        builder.UseSetting("data", file);
    });

    /// <summary>
    /// Takes the trimmed first-cell text of each body row in the active tab, which is the
    /// tournament name in these tables.
    /// </summary>
    static string[] Rows(IRenderedComponent<Pages.ClubCoachPlayer.Player> cut) =>
        cut.FindAll(".tab-pane.active tbody tr td:first-child").Select(e => e.TextContent.Trim()).ToArray();

    [Fact]
    public async Task PlayerActivityAndOldActivitySplitAtOneYearAndMarkOldSinglesPoints()
    {
        var cut = Render<Pages.ClubCoachPlayer.Player>(p => p.Add(x => x.id, Guid.Parse(Titled)));
        cut.WaitForAssertion(() => Assert.Contains("Omar", cut.Markup));

        // Only Edge Cup, ending on the cutoff day, counts as current. Old Cup moves to Old
        // Activity, and Open Cup, with a null end, is expected in neither list.
        await Click(cut, "button", "Singles");
        cut.WaitForAssertion(() => Assert.Equal(new[] { "Edge Cup" }, Rows(cut)));
        Assert.Empty(cut.FindAll(".tab-pane.active .text-danger"));

        await Click(cut, "button", "Old Activity");
        Assert.Equal(new[] { "Old Cup" }, Rows(cut));
        // Old singles points are shown in red with a thousands separator, so 1200 renders as
        // "1,200".
        Assert.Equal("1,200", cut.Find(".tab-pane.active td.text-danger").TextContent.Trim());

        // Old Doubles is listed under Doubles though it ended 400 days before the cutoff, and its
        // points are not shown in red.
        await Click(cut, "button", "Doubles");
        cut.WaitForAssertion(() => Assert.Equal(new[] { "Old Doubles" }, Rows(cut)));
        Assert.Empty(cut.FindAll(".tab-pane.active .text-danger"));
    }

    /// <summary>
    /// The Title column shows only when a rank has wins. That gives five cells in the rank row
    /// against four without it.
    /// </summary>
    [Theory]
    [InlineData(Titled, true)]
    [InlineData(Untitled, false)]
    public void PlayerShowsTheTitleColumnOnlyWhenARankHasWins(string id, bool title)
    {
        var cut = Render<Pages.ClubCoachPlayer.Player>(p => p.Add(x => x.id, Guid.Parse(id)));

        cut.WaitForAssertion(() => Assert.NotEmpty(cut.FindAll("table tbody tr")));
        Assert.Equal(title, cut.Find("table thead").TextContent.Contains("Title"));
        Assert.Equal(title ? 5 : 4, cut.FindAll("table tbody tr td").Count);
    }

    [Fact]
    public void LatestNewsFillsOnlyTheFirstSlotsOfAShortList()
    {
        // With only two stories, "Newer" takes the lead as the later date and "Older" the next
        // slot (.mt-md-0). No .col-lg-3 grid cell is rendered.
        var cut = Render<Pages.news.LatestNews>();

        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll("a.news-box").Count));
        Assert.Equal("Newer", cut.Find(".col-md-8 .news-box p").TextContent);
        Assert.Equal("Older", cut.Find(".mt-md-0 .news-box p").TextContent);
        Assert.Empty(cut.FindAll(".col-lg-3"));
    }

    [Fact]
    public void AnErrorStatusGivesNoDataAndThePageShowsNothing()
    {
        // A fresh random Guid matches no story, so the stub answers with an error status.
        var cut = Render<Pages.news.NewsSingle>(p => p.Add(x => x.id, Guid.NewGuid().ToString()));

        // Exactly one request is recorded, and the heading and date render empty instead of
        // failing.
        cut.WaitForAssertion(() => Assert.Single(Requests));
        cut.WaitForAssertion(() => Assert.Equal("", cut.Find("h1").TextContent));
        Assert.Equal("", cut.Find(".txt").TextContent);
    }

    [Fact]
    public async Task HttpServiceReadsTheEnvelopeAndSendsBodiesAsJson()
    {
        var sent = new List<string>();
        var http = new HttpService(new HttpClient(new Echo(sent)) { BaseAddress = new Uri("http://localhost") });
        var sponsor = new SponsorViewModel { Link = "https://sponsor.example", SponsorType = GlobalEnums.SponsorType.Partner };

        // Get unwraps the envelope. For a GET, Echo answers a one-sponsor list, so Data holds that
        // single item.
        var got = await http.Get<List<SponsorViewModel>>("/ok");
        Assert.Equal(ApiResultStatusCode.Success, got.StatusCode);
        Assert.Equal("https://sponsor.example", Assert.Single(got.Data).Link);
        // A 404 comes back as a result with null Data rather than an exception.
        Assert.Null((await http.Get<List<SponsorViewModel>>("/missing")).Data);

        // The body is sent as JSON, echoed back and read again, so SponsorType and Link make the
        // round trip.
        var posted = await http.PostAsync<SponsorViewModel, SponsorViewModel>("/post", sponsor);
        Assert.Equal(GlobalEnums.SponsorType.Partner, posted.Data.SponsorType);
        var put = await http.PutAsync<SponsorViewModel, SponsorViewModel>("/put", sponsor);
        Assert.Equal("https://sponsor.example", put.Data.Link);
        Assert.Null((await http.PutAsync<SponsorViewModel, SponsorViewModel>("/missing", sponsor)).Data);
        // Only requests with content are recorded, so the GETs are left out. The PUT to /missing
        // returns before recording, which leaves exactly these two entries.
        Assert.Equal(new[] { "POST application/json", "PUT application/json" }, sent);
    }

    /// <summary>Answers a body sent to it, or the list [body] for a GET, in the envelope; 404 for /missing.</summary>
    class Echo(List<string> sent) : HttpMessageHandler
    {
        /// <summary>
        /// The /missing check comes before any reading or recording, so a 404 request is never
        /// added to sent.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (request.RequestUri.AbsolutePath == "/missing")
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            // A GET has no content and gets the fixed one-sponsor list; otherwise the request body
            // is echoed.
            var body = request.Content == null ? "[{\"Link\":\"https://sponsor.example\"}]" : await request.Content.ReadAsStringAsync(cancellationToken);
            if (request.Content != null)
                sent.Add(request.Method + " " + request.Content.Headers.ContentType.MediaType);
            // statusCode is sent as the string "Success", which the test expects to read back as
            // ApiResultStatusCode.Success.
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("{\"statusCode\":\"Success\",\"data\":" + body + "}", Encoding.UTF8) };
        }
    }
}
