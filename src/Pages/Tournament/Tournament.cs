/*
 * Renders a tournament detail page for the tournament whose GUID is in the route: a header of base
 * details and six tabs, all built by hand on a RenderTreeBuilder. Base information is fetched only
 * after the first render, so the first pass draws with null data, and every field read is
 * null-conditional. Clicking a tab button calls ActiveTab, which stores the tab name in activeTab,
 * fetches that tab's data from the injected repository if needed, and re-renders. BuildRenderTree
 * then chooses the panel by comparing activeTab with the same literal names. Most helpers wrap
 * their output in a region, so their inner sequence numbers restart at zero and the caller's
 * number tells call sites apart.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Web.Repositories;
using App.ViewModel.Tournament;
using Blazored.Toast.Services;
using Web.Components;

namespace Web.Pages.Tournament
{
    /// <summary>
    /// The guid constraint means a path whose last segment is not a GUID does not match this page.
    /// </summary>
    [Route("/Tournament/{id:guid}")]
    public class Tournament : ComponentBase
    {
        /// <summary>
        /// Added as a name-only attribute to every element, and spliced into each raw markup
        /// string, so that styles scoped by this attribute reach everything the page renders,
        /// including markup Blazor does not parse.
        /// </summary>
        private const string ScopeAttribute = "b-87349qkq0g";
        /// <summary>
        /// Shared by the factsheet entry text and the outline note so both links point to the same
        /// place.
        /// </summary>
        private const string PinUrl = "https://te.s-pin.com";

        /// <summary>
        /// Built once as a constant and emitted through AddMarkupContent, so Blazor treats the
        /// whole header as one opaque frame and never diffs inside it.
        /// </summary>
        private const string PlayerTableHeader =
            "<thead " + ScopeAttribute + "><tr " + ScopeAttribute + ">" +
            "<td " + ScopeAttribute + ">POS</td>" +
            "<td " + ScopeAttribute + ">Player</td>" +
            "<td class=\"text-center\" " + ScopeAttribute + ">Age</td>" +
            "<td class=\"text-center\" " + ScopeAttribute + ">UAE Ranking</td>" +
            "</tr></thead>";

        /// <summary>
        /// Every data load on this page goes through this repository: base info on first render,
        /// and the per-tab data in ActiveTab.
        /// </summary>
        [Inject]
        private ITournamentRepository tournamentRepository { get; set; }

        /// <summary>
        /// Bound from the route; it is passed unchanged to every repository call and to the
        /// order-of-play and result components.
        /// </summary>
        [Parameter]
        public Guid? id { get; set; }

        /// <summary>
        /// Null until OnAfterRenderAsync finishes its first-render fetch, so every read must
        /// tolerate null.
        /// </summary>
        private TournamentViewModel tournamentBaseInfo { get; set; }

        /// <summary>
        /// Loaded the first time the factsheet tab is opened and reused afterwards while it stays
        /// non-null.
        /// </summary>
        private TournamentFactsheetViewModel tournamentFactsheet { get; set; }

        /// <summary>
        /// Main-draw and qualifying lists are refetched on every visit to the acceptance tab. The
        /// sign-in list is only fetched when both of them come back null or empty.
        /// </summary>
        private List<UserInTournamentViewModel> MdList { get; set; }
        private List<UserInTournamentViewModel> QuList { get; set; }
        private List<UserInTournamentViewModel> SigninList { get; set; }

        /// <summary>
        /// Refetched whenever it is null or empty, so an empty result is retried on the next visit
        /// to the draw sheet tab.
        /// </summary>
        private List<TournamentDrawViewModel> Draws { get; set; }
        /// <summary>
        /// Fetched only while null; an empty list is kept and still rendered.
        /// </summary>
        private List<TournamentOrderOfPlayDateViewModel> OrderOfPlayDates { get; set; }

        /// <summary>
        /// Tab key shared by BuildRenderTree, AddTabButton and ActiveTab, which compare it against
        /// the same literal names, so a rename must be made in all three.
        /// </summary>
        public string activeTab = "overview";

        /// <summary>
        /// False when base info or PrizeMoney is null or empty, or exactly "0". For example, "5000"
        /// gives true and is shown, while "0" gives false and the header shows "-". Because only
        /// the exact string is compared, "0.00" still counts as prize money.
        /// </summary>
        private bool HasPrizeMoney =>
            !string.IsNullOrEmpty(tournamentBaseInfo?.PrizeMoney) && tournamentBaseInfo.PrizeMoney != "0";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sets the document title from the tournament name; before base info arrives the name
            // is null and the title content is empty.
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(2, tournamentBaseInfo?.Name)));
            builder.CloseComponent();

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "container-fluid pt-5");
            builder.AddAttribute(5, ScopeAttribute);

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "mt-5");
            builder.AddAttribute(8, ScopeAttribute);
            builder.OpenElement(9, "h1");
            builder.AddAttribute(10, ScopeAttribute);
            builder.AddContent(11, tournamentBaseInfo?.Name);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "top-details");
            builder.AddAttribute(14, ScopeAttribute);
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "row");
            builder.AddAttribute(17, ScopeAttribute);
            // Each AddDetail call gets its own outer sequence number; the region inside keeps the
            // helper's numbers from colliding between calls.
            AddDetail(builder, 18, "col-6", "City:", tournamentBaseInfo?.City);
            AddDetail(builder, 19, "col-6", "Date:", tournamentBaseInfo?.StartDate.ToShortDateString2());
            // When base info is null, both operands are null and the concatenation yields a single
            // space rather than null.
            AddDetail(builder, 20, "col-6", "Category:", tournamentBaseInfo?.CategoryName + " " + tournamentBaseInfo?.AgeGroupName);
            AddDetail(builder, 21, "col-6", "Grade:", tournamentBaseInfo?.Grade);
            AddDetail(builder, 22, "col-6", "Surface:", tournamentBaseInfo?.Surface);
            AddDetail(builder, 23, "col-6", "Prize Money:", HasPrizeMoney ? tournamentBaseInfo.PrizeMoney : "-");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "tab-details");
            builder.AddAttribute(26, ScopeAttribute);

            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "tab-continer");
            builder.AddAttribute(29, ScopeAttribute);
            // One button per tab; the name passed here must match a branch below and in ActiveTab,
            // or the button highlights but shows no panel.
            AddTabButton(builder, 30, "overview", "Overview");
            AddTabButton(builder, 31, "factsheet", "Factsheet");
            AddTabButton(builder, 32, "acceptancelist", "Acceptance List");
            AddTabButton(builder, 33, "drawsheet", "Draw Sheet");
            AddTabButton(builder, 34, "orderofplay", "Order Of Play");
            AddTabButton(builder, 35, "result", "Result");
            builder.CloseElement();

            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "tab-content");
            builder.AddAttribute(38, ScopeAttribute);

            // These are separate if statements, but activeTab holds one value, so at most one
            // panel is emitted per render.
            if (activeTab == "overview")
            {
                AddOverviewTab(builder, 39);
            }
            if (activeTab == "factsheet")
            {
                AddFactsheetTab(builder, 40);
            }
            if (activeTab == "acceptancelist")
            {
                builder.OpenElement(41, "div");
                builder.AddAttribute(42, ScopeAttribute);
                // Each list gets a heading and table only when it is non-null and non-empty, so
                // the wrapper div may render empty while the fetches in ActiveTab are still
                // pending.
                if (MdList != null && MdList.Any())
                {
                    AddPlayerTable(builder, 43, "Main Draw Direct Acceptance", MdList);
                }
                if (QuList != null && QuList.Any())
                {
                    AddPlayerTable(builder, 44, "QUALIFYING", QuList);
                }
                if (SigninList != null && SigninList.Any())
                {
                    AddPlayerTable(builder, 45, "Sign-in List", SigninList);
                }
                builder.CloseElement();
            }
            // Nothing renders until the draws list is non-null and non-empty.
            if (activeTab == "drawsheet" && Draws != null && Draws.Any())
            {
                foreach (var draw in Draws)
                {
                    // Kind selects the component: main draw and qualifying share the singles draw
                    // component, doubles uses its own, and any other kind is skipped. Each
                    // iteration reuses the same sequence number, so frames are matched by
                    // position, not by key.
                    if (draw.Kind == "MainDraw" || draw.Kind == "Qualifying")
                    {
                        builder.OpenComponent<TournamentDraw>(46);
                        builder.AddAttribute(47, "data", draw);
                        builder.CloseComponent();
                    }
                    else if (draw.Kind == "Doubles")
                    {
                        builder.OpenComponent<TournamentDrawDouble>(48);
                        builder.AddAttribute(49, "data", draw);
                        builder.CloseComponent();
                    }
                }
            }
            // Rendered even when the list is empty; only null suppresses it.
            if (activeTab == "orderofplay" && OrderOfPlayDates != null)
            {
                builder.OpenComponent<TournamentOrderOfPlay>(50);
                builder.AddAttribute(51, "data", OrderOfPlayDates);
                builder.AddAttribute(52, "tournamentID", id);
                builder.CloseComponent();
            }
            // The result component gets only the id; this page loads no data for it.
            if (activeTab == "result")
            {
                builder.OpenComponent<TournamentResult>(53);
                builder.AddAttribute(54, "TournamentId", id);
                builder.CloseComponent();
            }

            // Closes the tab content, the tab container and the outer page container, in that
            // order, matching the three opens above.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            // Emitted after the outer container is closed, so the break sits outside it.
            builder.AddMarkupContent(55, "<br " + ScopeAttribute + ">");
        }

        /// <summary>
        /// Opens a region at the caller's sequence number, so the numbers 0 to 28 used below are
        /// local to this panel.
        /// </summary>
        private void AddOverviewTab(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, ScopeAttribute);
            AddHeading(builder, 2, "Tournament Location");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, ScopeAttribute);
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "row");
            builder.AddAttribute(7, ScopeAttribute);
            AddDetail(builder, 8, "col-6", "City/Town:", tournamentBaseInfo?.City);
            AddDetail(builder, 9, "col-6", "Phone:", tournamentBaseInfo?.Phone);
            AddDetail(builder, 10, "col-6", "Tennis Club:", tournamentBaseInfo?.Club);
            AddDetail(builder, 11, "col-6", "Email:", tournamentBaseInfo?.Email);
            AddDetail(builder, 12, "col-6", "Address:", tournamentBaseInfo?.Address);
            AddDetail(builder, 13, "col-6", "Website:", tournamentBaseInfo?.Website);

            // The location value picks one of three renderings by its prefix; null or empty
            // renders none of them.
            var locationScript = tournamentBaseInfo?.LocationScript;
            // A value starting with an iframe tag is cast to MarkupString and inserted as raw HTML
            // inside the map container.
            if (!string.IsNullOrEmpty(locationScript) && locationScript.StartsWith("<iframe"))
            {
                builder.OpenElement(14, "div");
                builder.AddAttribute(15, "class", "col-12 club-map mt-3");
                builder.AddAttribute(16, ScopeAttribute);
                builder.AddContent(17, (MarkupString)locationScript);
                builder.CloseElement();
            }
            else if (!string.IsNullOrEmpty(locationScript) && locationScript.StartsWith("https://"))
            {
                builder.OpenElement(18, "div");
                builder.AddAttribute(19, "class", "col-12 text-center mt-3");
                builder.AddAttribute(20, ScopeAttribute);
                builder.OpenElement(21, "a");
                builder.AddAttribute(22, "class", "btn btn-secondary");
                builder.AddAttribute(23, "href", locationScript);
                builder.AddAttribute(24, "target", "_blank");
                builder.AddAttribute(25, ScopeAttribute);
                builder.AddMarkupContent(26,
                    "<i class=\"fas fa-map-marker-alt text-danger\" " + ScopeAttribute + "></i> Locatoin Link " +
                    "<i class=\"fas fa-external-link-alt\" " + ScopeAttribute + "></i>");
                builder.CloseElement();
                builder.CloseElement();
            }
            else if (!string.IsNullOrEmpty(locationScript))
            {
                AddDetail(builder, 27, "col-12", "Location:", locationScript);
            }
            builder.CloseElement();

            // The note is added after the row closes, so it sits below the location details inside
            // the same wrapper.
            AddOutlineNote(builder, 28, "mt-4 text-white text-center");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Shows the factsheet, which ActiveTab fetches; until that completes, every factsheet
        /// value is null and renders empty.
        /// </summary>
        private void AddFactsheetTab(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, ScopeAttribute);
            AddHeading(builder, 2, "Tournament Information");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, ScopeAttribute);
            AddOutlineNote(builder, 5, "mt-4 text-white ");

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "row");
            builder.AddAttribute(8, ScopeAttribute);
            builder.AddMarkupContent(9,
                "<div class=\"col-12 border-botton \" " + ScopeAttribute + ">Entry via TE-PIN: <span " + ScopeAttribute + ">" +
                "Please go to <a href=\"" + PinUrl + "\" target=\"_blank\" " + ScopeAttribute + ">TE-PIN</a>. s-pin.com and log into your TE-PIN account to enter." +
                "</span></div>");

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "col-12 border-botton pt-2");
            builder.AddAttribute(12, ScopeAttribute);
            builder.AddContent(13, "Entry deadline: ");
            builder.OpenElement(14, "span");
            builder.AddAttribute(15, ScopeAttribute);
            // Both the factsheet and its deadline may be null, so the chain yields null and the
            // span stays empty.
            builder.AddContent(16, tournamentFactsheet?.EntryDeadline?.ToShortDateString2());
            builder.CloseElement();
            builder.AddMarkupContent(17,
                "<p class=\"m-0\" " + ScopeAttribute + ">(Withdrawal on TE-PIN, or after the Freeze Deadline by withdrawal form to the Supervisor & TE)</p>");
            builder.CloseElement();

            // Each draw size uses its own outer sequence number; the region inside AddDrawSize
            // keeps its frames apart.
            AddDrawSize(builder, 18, "Singles Main Draw", tournamentFactsheet?.SingleMainDrawSize);
            AddDrawSize(builder, 19, "Singles Qualifying Draw", tournamentFactsheet?.SingleQualifyDrawSize);
            AddDrawSize(builder, 20, "Doubles Main Draw", tournamentFactsheet?.DoublesDrawSize);

            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "col-12 border-botton pt-2");
            builder.AddAttribute(23, ScopeAttribute);
            // A null class is passed here, so the detail div is written without a class attribute.
            AddDetail(builder, 24, null, "Official Ball:", tournamentFactsheet?.OfficialBall);
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, ScopeAttribute);
            builder.AddContent(27, "Prize Money Offered: ");
            // Unlike the header, which falls back to "-", this section leaves the label with
            // nothing after it when there is no prize money.
            if (HasPrizeMoney)
            {
                builder.OpenElement(28, "span");
                builder.AddAttribute(29, ScopeAttribute);
                builder.AddContent(30, tournamentBaseInfo.PrizeMoney);
                builder.CloseElement();
            }
            builder.CloseElement();
            AddDetail(builder, 31, null, "Hospitality:", tournamentFactsheet?.Hospitality);
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Writes a heading and a striped table for one acceptance list; the caller only calls it
        /// for non-empty lists.
        /// </summary>
        private void AddPlayerTable(RenderTreeBuilder builder, int sequence, string title, List<UserInTournamentViewModel> players)
        {
            builder.OpenRegion(sequence);
            AddHeading(builder, 0, title);
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, ScopeAttribute);
            builder.OpenElement(3, "table");
            builder.AddAttribute(4, "class", "table table-striped");
            builder.AddAttribute(5, ScopeAttribute);
            builder.AddMarkupContent(6, PlayerTableHeader);
            builder.OpenElement(7, "tbody");
            builder.AddAttribute(8, ScopeAttribute);

            // Position is the 1-based index in the list as returned, not a value from the data;
            // the third player shows 3.
            int position = 0;
            foreach (var player in players)
            {
                position++;
                // Each row reuses the same sequence numbers, which is valid inside a loop; rows
                // are diffed by position.
                builder.OpenElement(9, "tr");
                builder.AddAttribute(10, ScopeAttribute);

                builder.OpenElement(11, "td");
                builder.AddAttribute(12, ScopeAttribute);
                builder.AddContent(13, position);
                builder.CloseElement();

                builder.OpenElement(14, "td");
                builder.AddAttribute(15, ScopeAttribute);
                builder.AddContent(16, player.FirstName);
                builder.AddContent(17, " ");
                builder.AddContent(18, player.LastName);
                builder.CloseElement();

                builder.OpenElement(19, "td");
                builder.AddAttribute(20, "class", "text-center");
                builder.AddAttribute(21, ScopeAttribute);
                builder.AddContent(22, player.Age);
                builder.CloseElement();

                builder.OpenElement(23, "td");
                builder.AddAttribute(24, "class", "text-center");
                builder.AddAttribute(25, ScopeAttribute);
                builder.AddContent(26, player.Rank);
                builder.CloseElement();

                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Writes one tab button whose active class follows activeTab, so the highlight moves on
        /// the render after a click.
        /// </summary>
        private void AddTabButton(RenderTreeBuilder builder, int sequence, string tabName, string caption)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "btn " + (activeTab == tabName ? "active" : ""));
            // The lambda captures this button's tabName. Passing this as the receiver makes the
            // component re-render after the async handler completes.
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ActiveTab(tabName)));
            builder.AddAttribute(3, ScopeAttribute);
            builder.AddContent(4, caption);
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Writes a label followed by a span holding the value; a null value leaves the span empty.
        /// </summary>
        private void AddDetail(RenderTreeBuilder builder, int sequence, string cssClass, string label, object value)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", cssClass);
            builder.AddAttribute(2, ScopeAttribute);
            builder.AddContent(3, label + " ");
            builder.OpenElement(4, "span");
            builder.AddAttribute(5, ScopeAttribute);
            builder.AddContent(6, value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// The title is concatenated into raw markup, while the size goes through AddContent and is
        /// rendered as text.
        /// </summary>
        private void AddDrawSize(RenderTreeBuilder builder, int sequence, string title, object size)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-12 col-md-4 border-botton pt-2");
            builder.AddAttribute(2, ScopeAttribute);
            builder.AddMarkupContent(3, "<h3 " + ScopeAttribute + ">" + title + "</h3>");
            builder.AddContent(4, "Size: ");
            builder.OpenElement(5, "span");
            builder.AddAttribute(6, ScopeAttribute);
            builder.AddContent(7, size);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void AddHeading(RenderTreeBuilder builder, int sequence, string title)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, ScopeAttribute);
            builder.OpenElement(2, "h2");
            builder.AddAttribute(3, ScopeAttribute);
            builder.AddContent(4, title);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Unlike the other helpers, this opens no region and uses the caller's sequence number
        /// directly for a single markup frame.
        /// </summary>
        private void AddOutlineNote(RenderTreeBuilder builder, int sequence, string cssClass)
        {
            builder.AddMarkupContent(sequence,
                "<p class=\"" + cssClass + "\" " + ScopeAttribute + ">Only outline information is shown here. Further detail is available in your " +
                "<a href=\"" + PinUrl + "\" target=\"_blank\" " + ScopeAttribute + ">TE-PIN</a> account.</p>");
        }

        /// <summary>
        /// Base info is fetched only on the first render and then re-rendered by hand, because
        /// nothing else triggers a render once the fetch completes.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                tournamentBaseInfo = await tournamentRepository.GetBaseInfo(id);
                StateHasChanged();
            }
        }
        /// <summary>
        /// Sets activeTab before any await, so the panel switch is visible while the data for the
        /// new tab is still loading.
        /// </summary>
        private async Task ActiveTab(string tabName)
        {
            activeTab = tabName;

            if (tabName == "factsheet")
            {
                // Fetched only while null; if the repository returns null, the next visit fetches
                // again.
                if (tournamentFactsheet == null)
                {
                    tournamentFactsheet = await tournamentRepository.GetFactsheet(id);
                }
            }
            else if (tabName == "acceptancelist")
            {
                // The main-draw list is fetched first and rendered at once, so its table appears
                // before the qualifying request finishes.
                MdList = await tournamentRepository.GetAccpetanceList(id, "MD");
                StateHasChanged();

                QuList = await tournamentRepository.GetAccpetanceList(id, "QU");
                StateHasChanged();

                // The sign-in list is requested with an empty kind only when neither the main-draw
                // nor the qualifying list has any entries.
                if ((MdList == null || !MdList.Any()) && (QuList == null || !QuList.Any()))
                {
                    SigninList = await tournamentRepository.GetAccpetanceList(id, string.Empty);
                    StateHasChanged();
                }
            }
            else if (tabName == "drawsheet")
            {
                if (Draws == null || !Draws.Any())
                {
                    Draws = await tournamentRepository.GetDrawsList(id);
                    StateHasChanged();
                }
            }
            else if (tabName == "orderofplay")
            {
                if (OrderOfPlayDates == null)
                {
                    OrderOfPlayDates = await tournamentRepository.GetOrderOfPlayDates(id);
                }
            }

            // Final render for every branch, covering the factsheet and order-of-play fetches,
            // which do not render by themselves, and tabs that load nothing.
            StateHasChanged();

        }
    }
}
