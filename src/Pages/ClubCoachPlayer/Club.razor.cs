/*
 * Shows a club's page: its heading, then a tabbed area with its addresses, coaches and players.
 * OnInitializedAsync loads the club record, then the coach list, then the player list, from the
 * institution repository, each keyed by the route id. Each list loader picks the first tab to
 * show: coaches if any exist, otherwise players if any exist, otherwise the address tab.
 * BuildRenderTree reads the loaded fields and activeTab on every render and hides inactive tabs
 * with CSS classes rather than leaving them out of the tree. Each tab button's click handler sets
 * activeTab; the coach and player buttons also call the list loader for that tab.
 */
using App.ViewModel.User;
using App.ViewModel.Institution;
using App.Entities.Common;
using App.Common;
using App.ViewModel.Address;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Web.Components;
using Web.Repositories;

namespace Web.Pages.ClubCoachPlayer
{
    /// <summary>
    /// The guid constraint means only paths whose segment parses as a Guid reach this page, so id
    /// is a parsed Guid rather than arbitrary text.
    /// </summary>
    [Route("/Club/{id:guid}")]
    public class Club : ComponentBase
    {
        /// <summary>
        /// Added as a bare attribute to the elements built here. The literal markup strings below
        /// repeat the same attribute name by hand, so they must change together with this constant.
        /// </summary>
        private const string CssScope = "b-znbm9y66e0";

        /// <summary>
        /// Bound from the route segment and used as the key for all three repository calls.
        /// </summary>
        [Parameter]
        public Guid id { get; set; }

        /// <summary>
        /// The user repository is injected but never called in this class; all data comes from the
        /// institution repository.
        /// </summary>
        [Inject] private IUserRepository userRepository { get; set; }
        [Inject] private IInstitutionRepository institutionRepository { get; set; }

        /// <summary>
        /// Stays null if the lookup fails or returns a non-success status, and the render then
        /// shows the generic heading and an empty address tab.
        /// </summary>
        private InstitutionFullViewModel club { get; set; }
        private List<CoachViewModel> coaches { get; set; }
        /// <summary>
        /// Starts on the address tab. The loaders may replace it, so the tab shown at first depends
        /// on which lists come back non-empty.
        /// </summary>
        private string activeTab = "address";
        private List<PlayerViewModel> players { get; set; }

        /// <summary>
        /// The calls run in sequence: club, then coaches, then players. GetPlayers checks the coach
        /// list when choosing a tab, so it must run after GetCoaches.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // A null result and a non-success status are handled the same way: club keeps its
            // previous value.
            var result = await institutionRepository.GetById(id);
            if (result != null && result.StatusCode == ApiResultStatusCode.Success)
            {
                club = result.Data;
            }

            // These calls reach the repository only while their list is still null, so a later
            // button click does not fetch again once a list has loaded.
            await GetCoaches();
            await GetPlayers();
        }

        #region Helper

        /// <summary>
        /// Loads the coach list once. A failed or non-success response leaves coaches null, so a
        /// later call tries again.
        /// </summary>
        public async Task GetCoaches()
        {
            if (coaches == null)
            {
                var result = await institutionRepository.GetCoaches(id);

                if (result != null && result.StatusCode == ApiResultStatusCode.Success)
                {
                    coaches = result.Data;

                    // An empty list still counts as loaded and stops later fetches, but it does
                    // not switch the tab.
                    if (coaches != null && coaches.Any())
                    {
                        activeTab = "coaches";
                    }

                    // Triggers a render as soon as this list arrives, without waiting for
                    // OnInitializedAsync to finish, so coaches can appear before players have
                    // loaded.
                    StateHasChanged();
                }
            }
        }

        /// <summary>
        /// Same load-once pattern as GetCoaches, but the players tab is chosen only when no coaches
        /// are shown.
        /// </summary>
        public async Task GetPlayers()
        {
            if (players == null)
            {
                var result = await institutionRepository.GetPlayers(id);

                if (result != null && result.StatusCode == ApiResultStatusCode.Success)
                {
                    players = result.Data;

                    if (players != null && players.Any())
                    {
                        // The coaches tab wins. With 2 coaches and 5 players, activeTab stays
                        // "coaches". With 0 coaches and 3 players, it becomes "players".
                        if (coaches == null || !coaches.Any())
                        {
                            activeTab = "players";
                        }
                    }

                    StateHasChanged();
                }

            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Sequence numbers are fixed per source position and reused inside loops. The renderer's
        /// diff relies on each number always marking the same spot in the code, so they must not be
        /// renumbered from runtime values.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // PageTitle is opened with no title content attached.
            builder.OpenComponent<PageTitle>(0);
            builder.CloseComponent();
            builder.AddMarkupContent(1, "\r\n");

            builder.OpenElement(2, "content");
            builder.AddAttribute(3, CssScope);
            // Markup strings are emitted as raw HTML, which is why the scope attribute is written
            // into them by hand.
            builder.AddMarkupContent(4, "<br b-znbm9y66e0>\r\n    <br b-znbm9y66e0>");

            // Until the club loads, or if it fails to load, a fixed "Institution" heading is used
            // instead.
            if (club != null)
            {
                builder.OpenElement(5, "h1");
                builder.AddAttribute(6, CssScope);
                // The logo is skipped for null, empty or whitespace-only URLs, so no broken image
                // is rendered.
                if (!string.IsNullOrWhiteSpace(club.LogoUrl))
                {
                    builder.OpenElement(7, "span");
                    builder.AddAttribute(8, "class", "logo ");
                    builder.AddAttribute(9, CssScope);
                    builder.OpenElement(10, "img");
                    builder.AddAttribute(11, "src", club.LogoUrl);
                    builder.AddAttribute(12, "alt", club.Name + " Logo");
                    builder.AddAttribute(13, "title", club.Name + " Logo");
                    builder.AddAttribute(14, CssScope);
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.AddContent(15, club.Name);
                if (!string.IsNullOrWhiteSpace(club.Alpha3))
                {
                    builder.OpenElement(16, "span");
                    builder.AddAttribute(17, CssScope);
                    builder.AddMarkupContent(18, "\r\n                    (");
                    builder.AddContent(19, club.Alpha3);
                    builder.AddMarkupContent(20, ")\r\n                ");
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            else
            {
                // Has the scope attribute written in by hand because it is raw markup.
                builder.AddMarkupContent(21, "<h1 b-znbm9y66e0>\r\n            Institution\r\n        </h1>");
            }

            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "content-info");
            builder.AddAttribute(24, CssScope);

            // Tab buttons
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "tabs text-right");
            builder.AddAttribute(27, CssScope);

            // A coach button is always emitted; an empty or unloaded list only adds d-none to it.
            // For example, with zero coaches the class becomes "btn btn-dark d-none ".
            var hasCoaches = coaches != null && coaches.Any();
            builder.OpenElement(28, "button");
            builder.AddAttribute(29, "class", "btn btn-dark " + (hasCoaches ? "" : "d-none") + " " + (activeTab == "coaches" ? "active" : string.Empty));
            // The tab switches straight away. The coach fetch is started but not awaited, and it
            // does nothing if coaches is already set.
            builder.AddAttribute(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                activeTab = "coaches";
                GetCoaches();
            }));
            builder.AddAttribute(31, CssScope);
            builder.AddContent(32, "Coache's");
            builder.CloseElement();
            builder.AddMarkupContent(33, "\r\n            ");

            var hasPlayers = players != null && players.Any();
            builder.OpenElement(34, "button");
            builder.AddAttribute(35, "class", "btn btn-dark " + (hasPlayers ? "" : "d-none") + " " + (activeTab == "players" ? "active" : string.Empty));
            builder.AddAttribute(36, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                activeTab = "players";
                GetPlayers();
            }));
            builder.AddAttribute(37, CssScope);
            builder.AddContent(38, "Player's");
            builder.CloseElement();
            builder.AddMarkupContent(39, "\r\n            ");

            builder.OpenElement(40, "button");
            builder.AddAttribute(41, "class", "btn btn-dark " + (activeTab == "address" ? "active" : string.Empty));
            // The address tab needs no loading, because its data comes with the club record.
            builder.AddAttribute(42, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                activeTab = "address";
            }));
            builder.AddAttribute(43, CssScope);
            builder.AddContent(44, "Address");
            builder.CloseElement();

            builder.CloseElement();
            builder.AddMarkupContent(45, "\r\n        ");

            // Address tab
            builder.OpenElement(46, "div");
            // The tab divs below are always in the tree; only the d-block or d-none class changes.
            // Each tab's content is therefore built whether or not it is visible.
            builder.AddAttribute(47, "class", "info " + (activeTab == "address" ? "d-block" : "d-none") + " address");
            builder.AddAttribute(48, CssScope);
            builder.OpenElement(49, "div");
            builder.AddAttribute(50, "class", "row m-3");
            builder.AddAttribute(51, CssScope);
            // The address area stays empty unless the club has either a non-blank single Address
            // or at least one entry in Addresses.
            if (club != null && (!string.IsNullOrWhiteSpace(club.Address) || club.Addresses?.Any() == true))
            {
                // The single Address field is used only when the Addresses list is null or empty.
                // If the list has entries, it takes priority and club.Address is ignored.
                if (club.Addresses == null || !club.Addresses.Any())
                {
                    builder.OpenElement(52, "div");
                    builder.AddAttribute(53, "class", "col-12 col-md-6 col-lg-4 col-xl-3 ");
                    builder.AddAttribute(54, CssScope);
                    builder.OpenElement(55, "div");
                    builder.AddAttribute(56, "class", "card bg-dark mb-3 shadow");
                    builder.AddAttribute(57, CssScope);
                    builder.AddMarkupContent(58, "<div class=\"card-header\" b-znbm9y66e0>\r\n                                    Address\r\n                                </div>\r\n                                ");
                    builder.OpenElement(59, "div");
                    builder.AddAttribute(60, "class", "card-body");
                    builder.AddAttribute(61, CssScope);
                    builder.OpenElement(62, "div");
                    builder.AddAttribute(63, "class", "p-3");
                    builder.AddAttribute(64, CssScope);
                    builder.OpenElement(65, "strong");
                    builder.AddAttribute(66, CssScope);
                    builder.AddMarkupContent(67, "<i class=\"fa fa-map-marker-alt\" b-znbm9y66e0></i>\r\n                                            ");
                    builder.AddContent(68, club.Address);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(69, "\r\n                                    ");
                    // EmbedMap is wrapped in MarkupString, so its text is emitted as HTML rather
                    // than escaped.
                    builder.AddContent(70, new MarkupString(club.EmbedMap));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else
                {
                    // Each address gets its own card. The sequence numbers repeat on every pass of
                    // the loop, and no key attribute is set.
                    foreach (AddressViewModel address in club.Addresses)
                    {
                        builder.OpenElement(71, "div");
                        builder.AddAttribute(72, "class", "col-12 col-md-6 col-lg-4 col-xl-3");
                        builder.AddAttribute(73, CssScope);
                        builder.OpenElement(74, "div");
                        builder.AddAttribute(75, "class", "card bg-dark mb-3 shadow");
                        builder.AddAttribute(76, CssScope);

                        builder.OpenElement(77, "div");
                        builder.AddAttribute(78, "class", "card-header");
                        builder.AddAttribute(79, CssScope);
                        // A null AddressType shows no badge. Main gets the primary-colour badge,
                        // and every other value gets the info badge. The badge text is the enum
                        // name.
                        if (address.AddressType.HasValue)
                        {
                            if (address.AddressType == AddressType.Main)
                            {
                                builder.OpenElement(80, "span");
                                builder.AddAttribute(81, "class", "badge bg-primary mr-3");
                                builder.AddAttribute(82, CssScope);
                                builder.AddContent(83, address.AddressType.ToString());
                                builder.CloseElement();
                            }
                            else
                            {
                                builder.OpenElement(84, "span");
                                builder.AddAttribute(85, "class", "badge bg-info pr-3");
                                builder.AddAttribute(86, CssScope);
                                builder.AddContent(87, address.AddressType.ToString());
                                builder.CloseElement();
                            }
                        }
                        // A blank title falls back to a fixed "Address" label, so the card header
                        // is never empty.
                        if (!string.IsNullOrWhiteSpace(address.Title))
                        {
                            builder.AddContent(88, address.Title);
                        }
                        else
                        {
                            builder.AddMarkupContent(89, "<span b-znbm9y66e0>\r\n                                                Address\r\n                                            </span>");
                        }
                        builder.CloseElement();
                        builder.AddMarkupContent(90, "\r\n                                    ");

                        builder.OpenElement(91, "div");
                        builder.AddAttribute(92, "class", "card-body");
                        builder.AddAttribute(93, CssScope);
                        builder.OpenElement(94, "div");
                        builder.AddAttribute(95, "class", " p-3");
                        builder.AddAttribute(96, CssScope);
                        builder.OpenElement(97, "strong");
                        builder.AddAttribute(98, CssScope);
                        builder.AddMarkupContent(99, "<i class=\"fa fa-map-marker-alt\" b-znbm9y66e0></i>\r\n                                                ");
                        builder.AddContent(100, address.AddressText);
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(101, "\r\n                                        ");
                        // This is the per-address map, emitted as raw HTML in the same way as the
                        // club-level EmbedMap.
                        builder.AddContent(102, new MarkupString(address.EmbedMap));
                        builder.CloseElement();

                        builder.CloseElement();
                        builder.CloseElement();
                    }
                }
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(103, "\r\n        ");

            // Coaches tab
            builder.OpenElement(104, "div");
            builder.AddAttribute(105, "class", "info " + (activeTab == "coaches" ? "d-block" : "d-none"));
            builder.AddAttribute(106, CssScope);
            builder.OpenElement(107, "div");
            builder.AddAttribute(108, "class", "row m-1 mb-5");
            builder.AddAttribute(109, CssScope);
            // While coaches is null this row renders empty; it fills in after GetCoaches sets the
            // field and triggers a render.
            if (coaches != null)
            {
                foreach (CoachViewModel coach in coaches)
                {
                    builder.OpenElement(110, "div");
                    builder.AddAttribute(111, "class", "col-12 col-md-6 col-lg-4 col-xl-3 d-flex");
                    builder.AddAttribute(112, CssScope);
                    // The parameter name "coach" passed here must match the parameter name that
                    // CoachItem declares.
                    builder.OpenComponent<CoachItem>(113);
                    builder.AddAttribute(114, "coach", coach);
                    builder.CloseComponent();
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(115, "\r\n        ");

            // Players tab
            builder.OpenElement(116, "div");
            builder.AddAttribute(117, "class", "info " + (activeTab == "players" ? "d-block" : "d-none"));
            builder.AddAttribute(118, CssScope);
            builder.OpenElement(119, "div");
            builder.AddAttribute(120, "class", "row m-1 mb-5");
            builder.AddAttribute(121, CssScope);
            if (players != null)
            {
                foreach (PlayerViewModel player in players)
                {
                    builder.OpenElement(122, "div");
                    builder.AddAttribute(123, "class", "col-12 col-md-6 col-lg-4 col-xl-3 d-flex");
                    builder.AddAttribute(124, CssScope);
                    builder.OpenComponent<PlayerItem>(125);
                    // The parameter name "Player" passed here must match the parameter name that
                    // PlayerItem declares.
                    builder.AddAttribute(126, "Player", player);
                    builder.CloseComponent();
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            builder.CloseElement();

            // The first call closes the content-info div and the second closes the outer content
            // element.
            builder.CloseElement();
            builder.CloseElement();
        }

        #endregion
    }
}
