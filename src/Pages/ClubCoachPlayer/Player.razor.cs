/*
 * Renders a player's page by building the render tree by hand: a title, a profile header with
 * ranks per age group, and a tab strip whose Overview tab shows personal details and whose
 * Singles, Doubles and Beach Tennis tabs show a searchable tournament table split into recent and
 * old activity. The player is loaded from the user repository after the first render. Each
 * tournament list is fetched from the tournament repository when its tab is first opened, and
 * reused while its field holds a list. The render helpers all read shared state (activeTab,
 * activityTab, searchKey and the cached lists), so the view switches by changing that state and
 * re-rendering.
 */
using App.ViewModel.Tournament;
using App.ViewModel.User;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using System.Threading.Tasks;
using Web.Repositories;
using System.Linq;
using System;
using Microsoft.AspNetCore.Components.Web;

namespace Web.Pages.ClubCoachPlayer
{
    [Route("/Player/{id:guid}")]
    public class Player : ComponentBase
    {
        /// <summary>
        /// Added as a valueless attribute to every element and written into every raw markup
        /// string, so all elements on the page carry the same marker; new elements or markup need
        /// it too or they lose the page's scoped styling.
        /// </summary>
        private const string Scope = "b-hyg551m0m9";

        /// <summary>
        /// Built once per type rather than on each render: nine header cells, the last one empty
        /// because each row ends with a "More" link cell. RenderTournamentRows must emit cells in
        /// this same order.
        /// </summary>
        private static readonly string TournamentHeader =
            "<thead " + Scope + "><tr " + Scope + ">" +
            string.Concat(new[] { "Tournament", "Category", "City", "Start", "End", "Surface", "Round", "Points", "" }
                .Select(column => "<th " + Scope + ">" + column + "</th>")) +
            "</tr></thead>";

        /// <summary>
        /// Filled from the route segment, which the guid constraint already parsed, and passed
        /// unchanged to both repositories.
        /// </summary>
        [Parameter]
        public Guid id { get; set; }
        [Inject]
        ITournamentRepository tournamentRepository { get; set; }

        [Inject]
        IUserRepository userRepository { get; set; }

        /// <summary>
        /// Stays null until OnAfterRenderAsync loads it; BuildRenderTree and the overview check for
        /// null before touching it.
        /// </summary>
        private PlayerInfoViewModel player { get; set; }
        /// <summary>
        /// Each list stays null until LoadData fetches it for its tab; null means "not loaded yet",
        /// and RenderActivityPane renders no rows for it.
        /// </summary>
        private List<PlayerTournament> SingleTournaments { get; set; }
        private List<PlayerTournament> DoubleTournaments { get; set; }
        private List<PlayerTournament> BeachTennisTournaments { get; set; }
        /// <summary>
        /// Read at render time by IsListed, so whatever it holds when a render happens filters the
        /// table; LoadData resets it on every tab switch.
        /// </summary>
        private string searchKey { get; set; }
        private bool hasWinner { get; set; }
        /// <summary>
        /// Selects the top tab: "overview", "single", "double" or "beachtennis"; these exact
        /// strings are compared in BuildRenderTree, RenderActivityPane and LoadData.
        /// </summary>
        private string activeTab = "overview";
        /// <summary>
        /// "current" or "old"; decides which activity pane gets rows and, through IsListed, which
        /// side of the one-year cutoff is shown.
        /// </summary>
        private string activityTab = "current";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The page title falls back to "Player Info" until the player is loaded, so the first
            // frame always shows the fallback.
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
                title.AddContent(2, player != null ? player.FirstName + " " + player.LastName : "Player Info")));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n");
            // Four elements opened in this method stay open past the tab strip (content, row,
            // second col-12 and tournaments) and are closed together by the four CloseElement
            // calls at the end; adding or removing an element here means keeping that count
            // matched.
            builder.OpenElement(4, "content");
            builder.AddAttribute(5, Scope);
            builder.AddMarkupContent(6, "<br " + Scope + "><h1 " + Scope + ">Player</h1>");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "row");
            builder.AddAttribute(9, Scope);

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "col-12");
            builder.AddAttribute(12, Scope);
            if (player != null)
            {
                // Helpers open a region at the sequence they are given and number their own frames
                // from 0, so each call site only needs a distinct number in this method's sequence
                // space.
                RenderProfile(builder, 13);
            }
            builder.CloseElement();
            builder.AddMarkupContent(14, "\r\n");

            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "col-12");
            builder.AddAttribute(17, Scope);
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "tournaments");
            builder.AddAttribute(20, Scope);
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "tabs text-right");
            builder.AddAttribute(23, Scope);
            RenderTabButton(builder, 24, "overview", "Overview");
            builder.AddMarkupContent(25, "\r\n");
            RenderTabButton(builder, 26, "single", "Singles");
            builder.AddMarkupContent(27, "\r\n");
            RenderTabButton(builder, 28, "double", "Doubles");
            builder.AddMarkupContent(29, "\r\n");
            RenderTabButton(builder, 30, "beachtennis", "Beach Tennis");
            builder.CloseElement();

            // Overview renders nothing until the player arrives, but the other tabs render their
            // table immediately, even with the player still null.
            if (activeTab == "overview")
            {
                if (player != null)
                {
                    RenderOverview(builder, 31);
                }
            }
            else
            {
                RenderActivity(builder, 32);
            }

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderProfile(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "row player-info rtl text-left");
            builder.AddAttribute(2, Scope);
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "col-12 col-md-4 col-lg-6");
            builder.AddAttribute(5, Scope);
            if (!string.IsNullOrEmpty(player.ImageUrl))
            {
                builder.OpenElement(6, "div");
                builder.AddAttribute(7, "class", "profile-img");
                builder.AddAttribute(8, Scope);
                builder.OpenElement(9, "img");
                builder.AddAttribute(10, "src", player.ImageUrl);
                builder.AddAttribute(11, Scope);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(12, "\r\n");

            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "col-12 col-md-8 col-lg-6 p-3 ltr");
            builder.AddAttribute(15, Scope);
            builder.OpenElement(16, "h2");
            builder.AddAttribute(17, Scope);
            builder.AddContent(18, player.FirstName);
            builder.AddMarkupContent(19, " ");
            builder.AddContent(20, player.LastName);
            builder.CloseElement();
            if (player.Ranks != null)
            {
                // Computed once so the header and every row agree on whether the Title column
                // exists; for ranks with WinnerCount 0 and 2 the column appears, the first row's
                // cell is blank and the second shows 2.
                bool hasTitles = player.Ranks.Any(x => x.WinnerCount > 0);
                builder.OpenElement(21, "table");
                builder.AddAttribute(22, "class", "table text-center");
                builder.AddAttribute(23, Scope);
                builder.OpenElement(24, "thead");
                builder.AddAttribute(25, Scope);
                builder.OpenElement(26, "tr");
                builder.AddAttribute(27, Scope);
                builder.AddMarkupContent(28,
                    "<td " + Scope + ">Age Group</td>" +
                    "<td " + Scope + ">Tourn Played</td>" +
                    "<td " + Scope + ">Rank</td>" +
                    "<td " + Scope + ">Point</td>");
                if (hasTitles)
                {
                    builder.AddMarkupContent(29, "<td " + Scope + ">Title</td>");
                }
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(30, "tbody");
                builder.AddAttribute(31, Scope);
                // Sorting by AgeGroupName keeps the row order stable whatever order the repository
                // returns.
                foreach (var rank in player.Ranks.OrderBy(x => x.AgeGroupName))
                {
                    builder.OpenElement(32, "tr");
                    builder.AddAttribute(33, Scope);
                    AddCell(builder, 34, rank.AgeGroupName);
                    AddCell(builder, 35, rank.TournamentCount);
                    AddCell(builder, 36, rank.Rank);
                    AddCell(builder, 37, rank.Point);
                    if (hasTitles)
                    {
                        // The cast to object lets the count and the empty string share one
                        // conditional; AddCell writes either one as text.
                        AddCell(builder, 38, rank.WinnerCount > 0 ? (object)rank.WinnerCount : "");
                    }
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void RenderTabButton(RenderTreeBuilder builder, int sequence, string kind, string caption)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "button");
            // Without the active kind the class keeps a trailing space, which has no effect on the
            // result.
            builder.AddAttribute(1, "class", "btn btn-dark " + (activeTab == kind ? "active" : ""));
            // Clicking a tab goes through LoadData, which fetches that tab's list only if it is
            // still null, clears the search and switches activeTab; "overview" fetches nothing.
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => LoadData(kind)));
            builder.AddAttribute(3, Scope);
            builder.AddContent(4, caption);
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void RenderOverview(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "tournament-list p-4 player-info");
            builder.AddAttribute(2, Scope);
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "row");
            builder.AddAttribute(5, Scope);

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "col-12 col-md-6");
            builder.AddAttribute(8, Scope);

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, Scope);
            // The label is raw markup so the icon element is emitted as HTML, while the value that
            // follows goes through AddContent and is encoded as text.
            builder.AddMarkupContent(11, "<i class=\"fa fa-calendar-alt\" " + Scope + "></i> Birth Date: ");
            builder.AddContent(12, player.BirthDate.ToShortDateString2());
            builder.CloseElement();

            builder.OpenElement(13, "div");
            builder.AddAttribute(14, Scope);
            builder.AddMarkupContent(15, "<i class=\"fas fa-globe\" " + Scope + "></i> Nationality: ");
            builder.AddContent(16, player.Nation);
            builder.CloseElement();

            builder.OpenElement(17, "div");
            builder.AddAttribute(18, Scope);
            builder.AddMarkupContent(19, "<i class=\"fas fa-university\" " + Scope + "></i> Club: ");
            // The "Club:" label is always written; the linked name only appears when a club id
            // exists, so a player without one shows an empty label.
            if (player.ClubId.HasValue)
            {
                builder.OpenElement(20, "a");
                builder.AddAttribute(21, "href", "/Club/" + player.ClubId.ToString());
                builder.AddAttribute(22, Scope);
                builder.AddContent(23, player.Club);
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenElement(24, "div");
            builder.AddAttribute(25, Scope);
            builder.AddMarkupContent(26, "<i class=\"fas fa-dot-circle\" " + Scope + "></i> Backhand: ");
            builder.AddContent(27, player.Backhand);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "col-12 col-md-6 preferred");
            builder.AddAttribute(30, Scope);
            builder.AddMarkupContent(31, "<p class=\"mb-0\" " + Scope + ">Preferred:</p>");
            // Each preference line comes from RenderPreference, which drops empty values, so the
            // "Preferred:" heading can stand alone when all six are empty.
            RenderPreference(builder, 32, "Surface", player.PreferredSurface);
            RenderPreference(builder, 33, "Racquet Brand", player.PreferredRacquetBrand);
            RenderPreference(builder, 34, "Apparel Brand", player.PreferredApparelBrand);
            RenderPreference(builder, 35, "Ball Brand", player.PreferredBallBrand);
            RenderPreference(builder, 36, "Shoes Brand", player.PreferredShoesBrand);
            RenderPreference(builder, 37, "Bag Brand", player.PreferredBagBrand);
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Returning before OpenRegion is safe because each call site uses its own sequence number,
        /// so a skipped line leaves no gap that shifts the others.
        /// </summary>
        private static void RenderPreference(RenderTreeBuilder builder, int sequence, string label, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, Scope);
            // The label is joined into raw markup, so only constant labels belong here; the value
            // itself is written as encoded text inside strong.
            builder.AddMarkupContent(2, "<i class=\"fas fa-circle\" " + Scope + "></i> " + label + ": ");
            builder.OpenElement(3, "strong");
            builder.AddAttribute(4, Scope);
            builder.AddContent(5, value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void RenderActivity(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "tournament-list p-2");
            builder.AddAttribute(2, Scope);

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "search-group mb-4");
            builder.AddAttribute(5, Scope);
            // The input is bound through oninput, so searchKey changes on every keystroke.
            // SetUpdatesAttributeName("value") tells the renderer that the binder updates the
            // value attribute, so it keeps the browser's value and the frame in step.
            builder.OpenElement(6, "input");
            builder.AddAttribute(7, "type", "search");
            builder.AddAttribute(8, "placeholder", "Search for tournament...");
            builder.AddAttribute(9, "value", BindConverter.FormatValue(searchKey));
            builder.AddAttribute(10, "oninput", EventCallback.Factory.CreateBinder(this, value => searchKey = value, searchKey));
            builder.SetUpdatesAttributeName("value");
            builder.AddAttribute(11, Scope);
            builder.CloseElement();
            builder.AddMarkupContent(12, "\r\n");
            builder.OpenElement(13, "button");
            builder.AddAttribute(14, "type", "button");
            // search only calls StateHasChanged; the filtering itself happens in IsListed during
            // the render that follows.
            builder.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, search));
            builder.AddAttribute(16, Scope);
            builder.AddMarkupContent(17, "<img src=\"/images/icon/search-normal.svg\" alt=\"Search\" title=\"Search\" " + Scope + ">");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(18, "\r\n");

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "table-responsive");
            builder.AddAttribute(21, Scope);
            builder.OpenElement(22, "nav");
            builder.AddAttribute(23, Scope);
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "nav nav-tabs");
            builder.AddAttribute(26, "id", "nav-tab");
            builder.AddAttribute(27, "role", "tablist");
            builder.AddAttribute(28, Scope);
            // The pane ids here must match the ids passed to RenderActivityPane below, because
            // each tab button targets and labels its pane by that id.
            RenderActivityTab(builder, 29, "current", "nav-currentActivity", "Activity");
            builder.AddMarkupContent(30, "\r\n");
            RenderActivityTab(builder, 31, "old", "nav-oldActivity", "Old Activity");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(32, "\r\n");

            builder.OpenElement(33, "div");
            builder.AddAttribute(34, "class", "tab-content");
            builder.AddAttribute(35, "id", "nav-tabContent");
            builder.AddAttribute(36, Scope);
            // Both panes are always rendered, but IsListed only passes rows for the pane whose
            // period equals activityTab, so the other pane's table body stays empty.
            RenderActivityPane(builder, 37, "current", "nav-currentActivity");
            builder.AddMarkupContent(38, "\r\n");
            RenderActivityPane(builder, 39, "old", "nav-oldActivity");
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void RenderActivityTab(RenderTreeBuilder builder, int sequence, string period, string paneId, string caption)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "nav-link " + (activityTab == period ? "active" : ""));
            // The click both sets activityTab on the server side and, through the data-bs-*
            // attributes, asks Bootstrap to switch the visible pane in the browser; the re-render
            // then fills the newly active pane.
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { activityTab = period; }));
            builder.AddAttribute(3, "id", paneId + "-tab");
            builder.AddAttribute(4, "data-bs-toggle", "tab");
            builder.AddAttribute(5, "data-bs-target", "#" + paneId);
            builder.AddAttribute(6, "type", "button");
            builder.AddAttribute(7, "role", "tab");
            builder.AddAttribute(8, "aria-controls", paneId);
            builder.AddAttribute(9, "aria-selected", period == "current" ? "true" : "false");
            builder.AddAttribute(10, Scope);
            builder.AddContent(11, caption);
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void RenderActivityPane(RenderTreeBuilder builder, int sequence, string period, string paneId)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "tab-pane fade  " + (activityTab == period ? "show active" : ""));
            builder.AddAttribute(2, "id", paneId);
            builder.AddAttribute(3, "role", "tabpanel");
            builder.AddAttribute(4, "aria-labelledby", paneId + "-tab");
            builder.AddAttribute(5, "tabindex", "0");
            builder.AddAttribute(6, Scope);
            builder.OpenElement(7, "table");
            builder.AddAttribute(8, "class", "table table-hover table-striped");
            builder.AddAttribute(9, Scope);
            // Shared markup string; every pane gets the same nine-column header whichever list is
            // shown.
            builder.AddMarkupContent(10, TournamentHeader);
            builder.OpenElement(11, "tbody");
            builder.AddAttribute(12, Scope);
            // Only the list matching the top tab is rendered, and each has its own sequence so the
            // diff never mistakes one list's rows for another's; only singles ask for expired
            // points to be marked.
            if (activeTab == "single" && SingleTournaments != null)
            {
                RenderTournamentRows(builder, 13, SingleTournaments, period, true);
            }
            if (activeTab == "double" && DoubleTournaments != null)
            {
                RenderTournamentRows(builder, 14, DoubleTournaments, period, false);
            }
            if (activeTab == "beachtennis" && BeachTennisTournaments != null)
            {
                RenderTournamentRows(builder, 15, BeachTennisTournaments, period, false);
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void RenderTournamentRows(RenderTreeBuilder builder, int sequence, List<PlayerTournament> tournaments, string period, bool markExpired)
        {
            builder.OpenRegion(sequence);
            // All row frames reuse sequences 0 to 31 in each loop pass, which works because the
            // region scopes them; rows carry no keys, so the diff pairs them by position.
            foreach (var tournament in tournaments.Where(x => IsListed(x, period)))
            {
                builder.OpenElement(0, "tr");
                builder.AddAttribute(1, Scope);
                AddCell(builder, 2, tournament.Name);

                builder.OpenElement(3, "td");
                builder.AddAttribute(4, Scope);
                builder.AddContent(5, tournament.AgeGroup);
                builder.AddMarkupContent(6, " (");
                builder.AddContent(7, tournament.Category);
                builder.AddMarkupContent(8, ")");
                builder.CloseElement();

                AddCell(builder, 9, tournament.City);
                AddCell(builder, 10, tournament.Start.ToShortDateString2());
                AddCell(builder, 11, tournament.End.ToShortDateString2());
                AddCell(builder, 12, tournament.Surface);

                builder.OpenElement(13, "td");
                builder.AddAttribute(14, Scope);
                builder.AddContent(15, tournament.RoundName);
                // The draw name directly follows the round name with no space, inside its own
                // span, and only when one exists.
                if (!string.IsNullOrEmpty(tournament.DrawName))
                {
                    builder.OpenElement(16, "span");
                    builder.AddAttribute(17, Scope);
                    builder.AddContent(18, "(");
                    builder.AddContent(19, tournament.DrawName);
                    builder.AddContent(20, ")");
                    builder.CloseElement();
                }
                builder.CloseElement();

                // For singles, a tournament that ended more than a year before today gets its
                // points cell styled text-danger. Since the "current" pane only lists tournaments
                // ending on or after that cutoff, the red marking only appears in the "old" pane.
                bool expired = markExpired && tournament.End.HasValue && tournament.End.Value < DateTime.Today.AddYears(-1);
                builder.OpenElement(21, "td");
                if (expired)
                {
                    builder.AddAttribute(22, "class", "text-danger");
                }
                builder.AddAttribute(23, Scope);
                if (tournament.Point.HasValue)
                {
                    // The "#,#" pattern adds group separators for the current culture, so 1500
                    // shows as "1,500" in English; a value of 0 formats as an empty cell.
                    builder.AddContent(24, tournament.Point.Value.ToString("#,#"));
                }
                builder.CloseElement();

                builder.OpenElement(25, "td");
                builder.AddAttribute(26, Scope);
                builder.OpenElement(27, "a");
                builder.AddAttribute(28, "href", "/tournament/" + tournament.Id.ToString());
                builder.AddAttribute(29, "class", "btn");
                builder.AddAttribute(30, Scope);
                builder.AddMarkupContent(31, "<i class=\"fa fa-info-circle\" " + Scope + "></i> More");
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
            }
            builder.CloseRegion();
        }

        /// <summary>
        /// Decides whether a tournament shows in a given pane; called once per tournament for each
        /// pane, with the same searchKey and activityTab for both.
        /// </summary>
        private bool IsListed(PlayerTournament tournament, string period)
        {
            // The name test lowercases both sides, so "open" matches "City Open"; an empty or null
            // searchKey lets every name through.
            if (!string.IsNullOrEmpty(searchKey) && !tournament.Name.ToLower().Contains(searchKey.ToLower()))
            {
                return false;
            }
            // Tournaments without an end date never appear in either pane, and a pane that is not
            // the active activity tab gets no rows at all.
            if (activityTab != period || !tournament.End.HasValue)
            {
                return false;
            }
            var cutoff = DateTime.Today.AddYears(-1);
            // The cutoff is one year before today: a tournament that ended exactly one year ago is
            // current, and one that ended a day earlier is old.
            return period == "current" ? tournament.End.Value >= cutoff : tournament.End.Value < cutoff;
        }

        /// <summary>
        /// Wraps a single text cell in its own region so callers can pass any unused sequence
        /// number; the value is written as encoded text using its ToString form.
        /// </summary>
        private static void AddCell(RenderTreeBuilder builder, int sequence, object value)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "td");
            builder.AddAttribute(1, Scope);
            builder.AddContent(2, value);
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// The player is fetched after the first render rather than during initialization, so the
        /// first frame always shows the "Player Info" title and no profile. StateHasChanged is
        /// needed because nothing here re-renders on its own after this method finishes. Passing
        /// the active tab keeps a tab chosen while the player loaded; for "overview" it fetches no
        /// tournament list and only clears the search.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // firstRender is true only once, so if GetPlayer returns null the player is not
            // requested again and the profile never renders.
            if (player == null && firstRender)
            {
                player = await userRepository.GetPlayer(id);
                StateHasChanged();
                await LoadData(activeTab);
            }

        }

        /// <summary>
        /// Serves both tab clicks and the initial load. Each list is fetched only while its field
        /// is null, so returning to a tab reuses the list it got the first time.
        /// </summary>
        private async Task LoadData(string kind)
        {
            if (kind == "single" && SingleTournaments == null)
            {
                SingleTournaments = await tournamentRepository.GetPlayerTournament(id, "single");
            }

            if (kind == "double" && DoubleTournaments == null)
            {
                DoubleTournaments = await tournamentRepository.GetPlayerTournament(id, "double");
            }

            if (kind == "beachtennis" && BeachTennisTournaments == null)
            {
                BeachTennisTournaments = await tournamentRepository.GetPlayerTournament(id, "beachtennis");
            }
            // Clearing the search on every switch means a filter typed in one tab never hides rows
            // in the next.
            searchKey = string.Empty;
            activeTab = kind;
            // Needed when called from OnAfterRenderAsync, where no event handler re-renders
            // afterwards; after a click it adds one more render to the one that follows the
            // handler.
            StateHasChanged();

        }
        /// <summary>
        /// Exists only to re-render, so IsListed runs again with the current searchKey.
        /// </summary>
        private void search()
        {
            StateHasChanged();
        }
    }
}
