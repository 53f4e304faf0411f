/*
 * Renders a tournament bracket as absolutely positioned columns. A header row holds four fixed
 * labels plus one label per round, and below it sits one column per round containing that round's
 * matches. Column offsets, the overall height and the vertical margins are all computed inline,
 * and the margins grow per round so later matches spread further apart. Only first-round matches
 * get draw numbers, flag, club and rank cells through RenderPlayerDetails. Set scores appear as
 * stored when player one won and are swapped through ReverseScore otherwise, including when no
 * winner is set.
 */
using App.ViewModel.Tournament;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Linq;

namespace Web.Components
{
    public class TournamentDraw : ComponentBase
    {
        /// <summary>
        /// Flag images are this base, then the flag code, then ".svg".
        /// </summary>
        private const string FlagBaseUrl = "https://flags.example/content/country-flags/svg/";

        /// <summary>
        /// Rounds may be null, but each round's UserDraws list is enumerated without a null check.
        /// </summary>
        [Parameter]
        public TournamentDrawViewModel data { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Renders nothing until data arrives. A draw without a round list renders an empty frame.
            if (data == null)
            {
                return;
            }

            builder.OpenElement(0, "div");
            builder.OpenElement(1, "div");

            builder.OpenElement(2, "h2");
            builder.AddContent(3, data?.DrawName ?? "");
            builder.CloseElement();

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "draw");
            // The height is the first round's match count times 90, plus 60. For example, 8
            // matches give 780px. With no rounds or a null list, the lifted arithmetic yields
            // null, which ToString turns into an empty string, so the style becomes "height: px;".
            int? height = data?.Rounds?.FirstOrDefault()?.UserDraws?.Count() * 90 + 60;
            builder.AddAttribute(6, "style", "height: " + height.ToString() + "px;");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "rounds");
            // The four fixed labels use hard-coded left offsets, so the order they are written in
            // does not affect where they appear.
            builder.AddMarkupContent(9, "<div style=\"left:0\">#</div>");
            builder.AddMarkupContent(10, "<div style=\"left:140px\">St.</div>");
            builder.AddMarkupContent(11, "<div style=\"left:85px\">Rank</div>");
            builder.AddMarkupContent(12, "<div style=\"left:10px\">Cnty</div>");
            int headerIndex = 0;
            int headerLeft = 135;
            foreach (var round in data.Rounds ?? Enumerable.Empty<TournamentDrawRoundViewModel>())
            {
                headerIndex++;
                // The first round header sits at 135px, and each later one moves 315px right: 135,
                // 450, 765, and so on.
                headerLeft += headerIndex > 1 ? 315 : 0;
                builder.OpenElement(13, "div");
                builder.AddAttribute(14, "style", "left:" + headerLeft.ToString() + "px");
                builder.AddContent(15, round.Name);
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "userDraw");
            int roundIndex = 0;
            int roundLeft = 0;
            // The starting value of 60 only survives if the first round is named "Winner", since
            // every other round sets its own margin below.
            double marginTop = 60d;
            double marginBottom = 0d;
            foreach (var round in data.Rounds ?? Enumerable.Empty<TournamentDrawRoundViewModel>())
            {
                roundIndex++;
                // Column offsets are 0 for round 1, 485 for round 2, then 300 more for each later
                // round: 0, 485, 785, 1085. A round named "Winner" adds 45 to the running total,
                // so a fourth-column winner sits at 1130.
                roundLeft += roundIndex == 2 ? 485 : roundIndex > 2 ? 300 : 0;
                bool isWinnerRound = round.Name == "Winner";
                if (isWinnerRound)
                {
                    roundLeft += 45;
                }

                builder.OpenElement(18, "div");
                builder.AddAttribute(19, "class", "ud-r ud-r-" + roundIndex.ToString());
                builder.AddAttribute(20, "style", "left:" + roundLeft.ToString() + "px; ");

                if (!isWinnerRound)
                {
                    // Each margin equals twice the previous one plus 30 (15, 60, 150, 330 and so
                    // on). This spacing fits brackets where each round has half as many matches as
                    // the one before. Rounds past the seventh keep 2850, and the Winner round
                    // keeps the previous round's value.
                    switch (roundIndex)
                    {
                        case 1: marginTop = 15d; break;
                        case 2: marginTop = 60d; break;
                        case 3: marginTop = 150d; break;
                        case 4: marginTop = 330d; break;
                        case 5: marginTop = 690d; break;
                        case 6: marginTop = 1410d; break;
                        case 7: marginTop = 2850d; break;
                    }
                }

                // Draw numbers restart per round but only increase in round 1, so match k gets
                // numbers 2k-1 and 2k.
                int drawNumber = 0;
                foreach (var userDraw in round.UserDraws)
                {
                    marginBottom = marginTop * 2d;
                    builder.OpenElement(21, "div");
                    builder.AddAttribute(22, "class", "ud-r-ud");
                    // The "#" format rounds the top margin to a whole number. For example, round 3
                    // produces "margin-top:150px;margin-bottom:300px;".
                    builder.AddAttribute(23, "style", "margin-top:" + marginTop.ToString("#") + "px;margin-bottom:" + marginBottom.ToString() + "px;");

                    builder.OpenElement(24, "div");
                    builder.AddAttribute(25, "class", "match " + round.Name);

                    builder.OpenElement(26, "div");
                    builder.AddAttribute(27, "class", "player");
                    if (roundIndex == 1)
                    {
                        drawNumber++;
                        RenderPlayerDetails(builder, 28, drawNumber, userDraw.PlayerOneFlag, userDraw.PlayerOneClub, userDraw.PlayerOneRank);
                    }
                    // A player is marked as winner only when WinnerId has a value equal to that
                    // player's id. An unplayed match highlights neither player.
                    bool playerOneWon = userDraw.WinnerId.HasValue && userDraw.WinnerId == userDraw.PlayerOneId;
                    builder.OpenElement(29, "div");
                    builder.AddAttribute(30, "class", "ud-r-ud player-name " + (playerOneWon ? "winner-player" : string.Empty));
                    builder.AddContent(31, userDraw.PlayerOneFirstName);
                    builder.AddMarkupContent(32, "\n");
                    builder.AddContent(33, userDraw.PlayerOneLastName);
                    builder.AddMarkupContent(34, "\n");
                    builder.AddContent(35, userDraw.IsByePlayerOne ? "Bye" : "");
                    builder.AddMarkupContent(36, "\n");
                    builder.AddContent(37, userDraw.IsQualifierPlayerOne ? "Qualifier" : "");
                    builder.CloseElement();
                    builder.CloseElement();

                    // The Winner column shows a single entry and no second player.
                    if (!isWinnerRound)
                    {
                        builder.OpenElement(38, "div");
                        builder.AddAttribute(39, "class", "player");
                        if (roundIndex == 1)
                        {
                            drawNumber++;
                            RenderPlayerDetails(builder, 40, drawNumber, userDraw.PlayerTwoFlag, userDraw.PlayerTwoClub, userDraw.PlayerTwoRank);
                        }
                        bool playerTwoWon = userDraw.WinnerId.HasValue && userDraw.WinnerId == userDraw.PlayerTwoId;
                        builder.OpenElement(41, "div");
                        builder.AddAttribute(42, "class", "ud-r-ud player-name " + (playerTwoWon ? "winner-player" : string.Empty));
                        builder.AddContent(43, userDraw.PlayerTwoFirstName);
                        builder.AddMarkupContent(44, "\n");
                        builder.AddContent(45, userDraw.PlayerTwoLastName);
                        builder.AddMarkupContent(46, "\n");
                        builder.AddContent(47, userDraw.IsByePlayerTwo ? "Bye" : "");
                        builder.AddMarkupContent(48, "\n");
                        builder.AddContent(49, userDraw.IsQualifierPlayerTwo ? "Qualifier" : "");
                        builder.CloseElement();
                        builder.CloseElement();
                    }

                    builder.OpenElement(50, "div");
                    builder.AddAttribute(51, "class", "match-result");
                    string tieBreakOne = string.Empty;
                    string tieBreakTwo = string.Empty;
                    string tieBreakThree = string.Empty;
                    if (!string.IsNullOrEmpty(userDraw.TieBreaks))
                    {
                        // TieBreaks holds one entry per set, separated by '-'. For example, "7--5"
                        // gives tie-breaks for sets one and three only. The string needs at least
                        // two separators, because fewer leave index 1 or 2 out of range and throw.
                        string[] tieBreaks = userDraw.TieBreaks.Split('-');
                        if (!string.IsNullOrEmpty(tieBreaks[0]))
                        {
                            tieBreakOne = tieBreaks[0];
                        }
                        if (!string.IsNullOrEmpty(tieBreaks[1]))
                        {
                            tieBreakTwo = tieBreaks[1];
                        }
                        if (!string.IsNullOrEmpty(tieBreaks[2]))
                        {
                            tieBreakThree = tieBreaks[2];
                        }
                    }

                    // Each set is followed by its tie-break in brackets, or by a single space. For
                    // example, set "7-6" with tie-break "5" renders "7-6(5) ".
                    if (playerOneWon)
                    {
                        builder.AddContent(52, userDraw.Set1);
                        builder.AddContent(53, !string.IsNullOrEmpty(tieBreakOne) ? "(" + tieBreakOne + ") " : " ");
                        builder.AddContent(54, userDraw.Set2);
                        builder.AddContent(55, !string.IsNullOrEmpty(tieBreakTwo) ? "(" + tieBreakTwo + ") " : " ");
                        builder.AddContent(56, userDraw.Set3);
                        builder.AddContent(57, !string.IsNullOrEmpty(tieBreakThree) ? "(" + tieBreakThree + ") " : " ");
                        builder.AddContent(58, userDraw.Status);
                    }
                    else
                    {
                        string setOne = ReverseScore(userDraw.Set1);
                        string setTwo = ReverseScore(userDraw.Set2);
                        string setThree = ReverseScore(userDraw.Set3);
                        builder.AddContent(59, setOne ?? "");
                        builder.AddContent(60, !string.IsNullOrEmpty(tieBreakOne) ? "(" + tieBreakOne + ") " : " ");
                        builder.AddContent(61, setTwo ?? "");
                        builder.AddContent(62, !string.IsNullOrEmpty(tieBreakTwo) ? "(" + tieBreakTwo + ") " : " ");
                        builder.AddContent(63, setThree ?? "");
                        builder.AddContent(64, !string.IsNullOrEmpty(tieBreakThree) ? "(" + tieBreakThree + ") " : " ");
                        builder.AddContent(65, userDraw.Status);
                    }
                    builder.CloseElement();

                    builder.CloseElement();
                    builder.CloseElement();
                }

                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// OpenRegion gives the details their own sequence numbering, so numbers 0 to 13 here do
        /// not clash with the caller's. The caller passes 28 or 40 to tell the two players apart.
        /// The method emits four cells: the draw number, the flag and club, the rank, and an empty
        /// cell.
        /// </summary>
        private static void RenderPlayerDetails(RenderTreeBuilder builder, int sequence, int drawNumber, string flag, string club, object rank)
        {
            builder.OpenRegion(sequence);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "ud-r-ud");
            builder.AddContent(2, drawNumber);
            builder.CloseElement();

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "ud-r-ud");
            if (!string.IsNullOrEmpty(flag))
            {
                builder.OpenElement(5, "img");
                builder.AddAttribute(6, "class", "flag");
                builder.AddAttribute(7, "src", FlagBaseUrl + flag + ".svg");
                builder.AddAttribute(8, "img");
                builder.CloseElement();
            }
            builder.AddContent(9, club);
            builder.CloseElement();

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "ud-r-ud");
            builder.AddContent(12, rank);
            builder.CloseElement();

            builder.AddMarkupContent(13, "<div class=\"ud-r-ud\"></div>");

            builder.CloseRegion();
        }

        /// <summary>
        /// Swaps the two sides of a "a-b" score and trims each side, so "6 - 4" becomes "4-6". Null
        /// or empty input gives an empty string. A non-empty score without '-' throws at games[1].
        /// </summary>
        private static string ReverseScore(string set)
        {
            if (string.IsNullOrEmpty(set))
            {
                return string.Empty;
            }
            string[] games = set.Split('-');
            return games[1].Trim() + "-" + games[0].Trim();
        }
    }
}
