// Stand-in for the association's backend API, which this repository doesn't hold. It serves the
// routes that src/Repositories call, under /api/v1/, from one JSON file: data.json beside the
// program, or the file given by --data FILE. Answers are App view models in the envelope that
// Web.Helper.ApiResult reads; an id that is not in the data answers 404.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using App.Common;
using App.ViewModel.Advertisments;
using App.ViewModel.AgeGroup;
using App.ViewModel.Category;
using App.ViewModel.Gallery;
using App.ViewModel.Institution;
using App.ViewModel.News;
using App.ViewModel.Ranking;
using App.ViewModel.Rules;
using App.ViewModel.Sponsor;
using App.ViewModel.Tournament;
using App.ViewModel.User;

const int PageSize = 4;
const string V = "/api/v1/";

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddCors();
var app = builder.Build();
app.UseCors(policy => policy.AllowAnyOrigin().AllowAnyHeader().AllowAnyMethod());

var json = new JsonSerializerOptions(JsonSerializerDefaults.Web) { Converters = { new JsonStringEnumConverter() } };
var data = JsonNode.Parse(File.ReadAllText(app.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")));

IEnumerable<JsonNode> Set(JsonNode node, string name) => node?[name]?.AsArray() ?? new JsonArray();
string Q(HttpRequest r, string key) => r.Query[key].ToString();
bool Is(JsonNode node, string key, string value) => string.IsNullOrEmpty(value) || string.Equals(node[key]?.ToString(), value, StringComparison.OrdinalIgnoreCase);
bool Holds(JsonNode node, string q, params string[] keys) => string.IsNullOrEmpty(q) || keys.Any(k => node[k]?.ToString().Contains(q, StringComparison.OrdinalIgnoreCase) == true);
bool Flag(JsonNode node, string key, HttpRequest r) => !bool.TryParse(Q(r, key), out var on) || !on || node[key]?.GetValue<bool>() == true;
DateTime? Date(string value) => DateTime.TryParse(value, CultureInfo.InvariantCulture, out var date) ? date : null;
JsonNode Find(JsonNode node, string name, string id) => string.IsNullOrEmpty(id) ? null : Set(node, name).FirstOrDefault(n => Is(n, "id", id));
IEnumerable<JsonNode> Page(IEnumerable<JsonNode> nodes, HttpRequest r) => nodes.Skip(((int.TryParse(Q(r, "page"), out var page) ? page : 1) - 1) * PageSize).Take(PageSize);
T As<T>(JsonNode node) => node.Deserialize<T>(json);
List<T> All<T>(IEnumerable<JsonNode> nodes) => nodes.Select(As<T>).ToList();
IResult Ok(object value) => value == null ? Results.NotFound() : Results.Json(new { statusCode = ApiResultStatusCode.Success, message = "", data = value }, json);
IResult One<T>(JsonNode node) => Ok(node == null ? null : As<T>(node));
IResult Many<T>(JsonNode owner, Func<IEnumerable<JsonNode>> nodes) => Ok(owner == null ? null : All<T>(nodes()));
void Get(string route, Func<HttpRequest, IResult> handler) => app.MapGet(V + route, handler);

Get("Sponsor/GetList", r => Ok(All<SponsorViewModel>(Set(data, "sponsors"))));
Get("Advertisments/Get", r => Ok(All<AdvertismentsViewModel>(Set(data, "advertisments"))));
Get("Rules/Get", r => Ok(All<RulesViewModel>(Set(data, "rules"))));
Get("Gallery/GetList", r => Ok(All<GallerySimpleViewModel>(Set(data, "galleries"))));
Get("Gallery/Get", r => One<GalleryViewModel>(Find(data, "galleries", Q(r, "id"))));

var newest = Set(data, "news").OrderByDescending(n => (DateTime)n["date"]).ToList();
Get("News/GetAll", r => Ok(All<SimpleNewsViewModel>(Page(newest.Where(n => Holds(n, Q(r, "q"), "title") && Is(n, "categoryId", Q(r, "categoryId"))), r))));
Get("News/GetById", r => One<NewsViewModel>(Find(data, "news", Q(r, "id"))));
Get("News/Latest", r => Ok(All<SimpleNewsViewModel>(newest.Take(7))));

Get("Category/GetList", r => Ok(All<CategoryViewModel>(Set(data, "categories").Where(c => Q(r, "kind") == "All" || Is(c, "kind", Q(r, "kind"))))));
Get("AgeGroup/GetList", r => { var category = Find(data, "categories", Q(r, "categoryId")); return Many<AgeGroupViewModel>(category, () => Set(category, "ageGroups")); });

Get("Ranking/GetDates", r => Ok(Set(data, "rankings").Where(n => Is(n, "kind", Q(r, "kind"))).Select(n => (DateTime)n["date"]).Distinct().OrderByDescending(d => d).ToList()));
Get("Ranking/GetTopRankings", r => Ok(All<TopRankingItemViewModel>(Set(data, "topRankings").Where(n => Is(n, "ageGroupId", Q(r, "ageGroupId"))).OrderBy(n => (int)n["rank"]))));
Get("Ranking/GetRanking", r => Ok(All<RankingViewModel>(Set(data, "rankings").Where(n => Is(n, "kind", Q(r, "kind")) && Is(n, "ageGroupId", Q(r, "ageGroupId"))
    && Date(Q(r, "date")) == (DateTime)n["date"]).OrderBy(n => (int)n["rank"]))));

Get("Tournament/GetList", r =>
{
    DateTime? start = Date(Q(r, "startDate")), end = Date(Q(r, "endDate"));
    return Ok(All<TournamentSimpleViewModel>(Page(Set(data, "tournaments").Where(t => Holds(t, Q(r, "searchKey"), "name") && Is(t, "city", Q(r, "city")) && Is(t, "ageId", Q(r, "ageId"))
        && Flag(t, "isInternational", r) && Flag(t, "isRoadToMado", r) && Flag(t, "isEliteCircuit", r)
        && (start == null || (DateTime)t["endDate"] >= start) && (end == null || (DateTime)t["startDate"] <= end)), r)));
});
Get("Tournament/GetBaseInfo", r => One<TournamentViewModel>(Find(data, "tournaments", Q(r, "id"))));
Get("Tournament/GetFactsheet", r => One<TournamentFactsheetViewModel>(Find(data, "tournaments", Q(r, "id"))?["factsheet"]));
Get("Tournament/GetAcceptanceList", r => { var t = Find(data, "tournaments", Q(r, "id")); return Many<UserInTournamentViewModel>(t, () => Set(t, "acceptance").Where(n => (n["drawCategory"]?.ToString() ?? "") == Q(r, "drawCategory"))); });
Get("Tournament/GetDraws", r => { var t = Find(data, "tournaments", Q(r, "id")); return Many<TournamentDrawViewModel>(t, () => Set(t, "draws")); });
Get("Tournament/GetOrderOfPlayDates", r => { var t = Find(data, "tournaments", Q(r, "tournamentId")); return Many<TournamentOrderOfPlayDateViewModel>(t, () => Set(t, "orderOfPlay")); });
Get("Tournament/GetOrderOfPlay", r => One<TournamentOrderOfPlayViewModel>(Find(Find(data, "tournaments", Q(r, "tournamentId")), "orderOfPlay", Q(r, "dateId"))));
Get("Tournament/GetResult", r => { var t = Find(data, "tournaments", Q(r, "tournamentId")); return Many<TournamentResultViewModel>(t, () => Set(t, "results")); });
Get("Tournament/GetPlayerTournaments", r => { var p = Find(data, "players", Q(r, "playerId")); return Many<PlayerTournament>(p, () => Set(p, "tournaments").Where(n => Is(n, "kind", Q(r, "kind")))); });

Get("Users/GetCoaches", r => Ok(All<CoachViewModel>(Page(Set(data, "coaches").Where(n => Holds(n, Q(r, "q"), "firstName", "lastName")), r))));
Get("Users/GetCoach", r => One<CoachViewModel>(Find(data, "coaches", Q(r, "id"))));
Get("Users/GetPlayers", r => Ok(All<PlayerViewModel>(Page(Set(data, "players").Where(n => Holds(n, Q(r, "q"), "firstName", "lastName")), r))));
Get("Users/GetPlayer", r => One<PlayerInfoViewModel>(Find(data, "players", Q(r, "id"))));
Get("Users/GetCoachPlayers", r => { var c = Find(data, "coaches", Q(r, "id")); return Many<PlayerViewModel>(c, () => Set(data, "players").Where(n => Is(n, "coachId", Q(r, "id")))); });

Get("Institution/GetList", r => Ok(All<InstitutionViewModel>(Page(Set(data, "clubs").Where(n => Holds(n, Q(r, "q"), "name")), r))));
Get("Institution/GetById", r => One<InstitutionFullViewModel>(Find(data, "clubs", Q(r, "id"))));
Get("Institution/GetCoaches", r => { var c = Find(data, "clubs", Q(r, "id")); return Many<CoachViewModel>(c, () => Set(data, "coaches").Where(n => Is(n, "clubId", Q(r, "id")))); });
Get("Institution/GetPlayers", r => { var c = Find(data, "clubs", Q(r, "id")); return Many<PlayerViewModel>(c, () => Set(data, "players").Where(n => Is(n, "clubId", Q(r, "id")))); });

app.Run();
