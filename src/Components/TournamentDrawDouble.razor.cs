/*
 * Renders a doubles tournament draw as absolutely positioned HTML by building the Blazor render
 * tree by hand from the data parameter, and renders nothing when that parameter is null. A heading
 * with the draw name comes first. A header strip follows, with fixed column titles and one title
 * per round. Then comes one column per round, holding a box for each match. Horizontal offsets and
 * vertical margins come from each round's position in the list, and marginTop carries over from
 * one round to the next, so the order of data.Rounds shapes the layout. Each match box shows team
 * one, then team two (except in the round named Winner), then a score line turned to the winning
 * team's side through IsWinner and ReverseSet.
 */
using System.Linq;
using App.ViewModel.Tournament;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Web.Components;

public class TournamentDrawDouble : ComponentBase
{
    /// <summary>
    /// Added as a valueless attribute to every element built here. The same literal is also written
    /// inside the raw markup strings below, so changing it means changing those strings as well.
    /// </summary>
    private const string Scope = "b-f1ox9bvspw";
    /// <summary>
    /// Base onto which a player's flag code and ".svg" are appended to form an img source. An image
    /// is only emitted when that flag code is non-empty.
    /// </summary>
    private const string FlagUrl = "https://flags.example/content/country-flags/svg/";
    /// <summary>
    /// Compared by exact, case-sensitive equality with round names. A round with this name gets an
    /// extra 45px offset and a top margin derived from the previous round, and it shows only team
    /// one.
    /// </summary>
    private const string WinnerRound = "Winner";

    /// <summary>
    /// Draw to render. When it is null, BuildRenderTree emits nothing. Layout depends on each
    /// round's index, so Rounds must be in display order.
    /// </summary>
    [Parameter]
    public TournamentDrawViewModel data { get; set; }

    /// <summary>
    /// True only when a winner is set and equals the given id, so a null winnerId never matches,
    /// even against a null playerId. Team one is tested with PlayerOneId and team two with
    /// PlayerTwoId, so partners share their team's result.
    /// </summary>
    private static bool IsWinner(System.Guid? winnerId, System.Guid? playerId)
    {
        return winnerId.HasValue && winnerId == playerId;
    }

    /// <summary>
    /// Swaps the two game counts of a set written as "a-b" and trims each side, so "6-4" becomes
    /// "4-6" and "6 - 4" also becomes "4-6". Null or empty input gives an empty string. Used to
    /// print a set from team two's side.
    /// </summary>
    private static string ReverseSet(string set)
    {
        if (string.IsNullOrEmpty(set))
        {
            return string.Empty;
        }
        var games = set.Split('-');
        return $"{games[1].Trim()}-{games[0].Trim()}";
    }

    /// <summary>
    /// A winner gets "ud-r-ud player-name winner-player"; anyone else gets the same first two
    /// classes followed by a trailing space.
    /// </summary>
    private static string PlayerNameClass(bool winner)
    {
        return "ud-r-ud player-name " + (winner ? "winner-player" : string.Empty);
    }

    /// <summary>
    /// Sequence numbers are fixed literals tied to each source position, as Blazor's diffing
    /// expects, and are reused on every loop pass. New frames should get new constant numbers, not
    /// computed ones, or the diff will misalign frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (data == null)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, Scope);
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, Scope);
        builder.OpenElement(4, "h2");
        builder.AddAttribute(5, Scope);
        // A null draw name renders as empty text.
        builder.AddContent(6, data.DrawName ?? "");
        builder.CloseElement();
        builder.AddMarkupContent(7, "\r\n            ");

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "draw");
        // Height scales with the match count of the first round only. For example, 8 matches give
        // 8 * 150 + 60 = 1260px.
        int? drawHeight = data.Rounds?.FirstOrDefault()?.UserDraws?.Count * 150 + 60;
        builder.AddAttribute(10, "style", $"height: {drawHeight}px;");
        builder.AddAttribute(11, Scope);

        builder.OpenElement(12, "div");
        builder.AddAttribute(13, "class", "rounds");
        builder.AddAttribute(14, Scope);
        // Four fixed column titles at literal left offsets. They do not move with the number of
        // rounds.
        builder.AddMarkupContent(15, "<div style=\"left:0\" b-f1ox9bvspw>#</div>\r\n                    ");
        builder.AddMarkupContent(16, "<div style=\"left:140px\" b-f1ox9bvspw>St.</div>\r\n                    ");
        builder.AddMarkupContent(17, "<div style=\"left:85px\" b-f1ox9bvspw>Rank</div>\r\n                    ");
        builder.AddMarkupContent(18, "<div style=\"left:10px\" b-f1ox9bvspw>Cnty</div>");
        int headerNumber = 0;
        // Round titles start at 135px and step 315px for each later round: 135, 450, 765, and so
        // on.
        int headerLeft = 135;
        // A null Rounds list yields no round titles and, in the second loop, no round columns.
        foreach (var round in data.Rounds ?? Enumerable.Empty<TournamentDrawRoundViewModel>())
        {
            headerNumber++;
            headerLeft += headerNumber > 1 ? 315 : 0;
            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "style", $"left:{headerLeft}px");
            builder.AddAttribute(21, Scope);
            builder.AddContent(22, round.Name);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.AddMarkupContent(23, "\r\n                ");

        builder.OpenElement(24, "div");
        builder.AddAttribute(25, "class", "userDraw");
        builder.AddAttribute(26, Scope);
        int roundNumber = 0;
        int roundLeft = 0;
        double marginTop = 60d;
        double marginBottom = 0d;
        // Second walk over the rounds, this time to lay out matches. roundNumber, roundLeft and
        // marginTop keep their values across iterations, so each round's layout builds on the one
        // before.
        foreach (var round in data.Rounds ?? Enumerable.Empty<TournamentDrawRoundViewModel>())
        {
            roundNumber++;
            // Columns sit at 0px, then 485px, then 300px further for each later round: 0, 485,
            // 785, 1085. A Winner round adds 45px on top, so as the fourth round it lands at
            // 1130px.
            roundLeft += roundNumber == 2 ? 485 : roundNumber > 2 ? 300 : 0;
            if (round.Name == WinnerRound)
            {
                roundLeft += 45;
            }
            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", $"ud-r ud-r-{roundNumber}");
            builder.AddAttribute(29, "style", $"left:{roundLeft}px; ");
            builder.AddAttribute(30, Scope);

            // The fixed tops follow top(n) = 2 * top(n-1) + 60 (15, 90, 240, 540, 1140, 2340,
            // 4740), so each round's box centres between two boxes of the round before. A
            // non-winner round past the seventh keeps the previous round's value. The Winner round
            // instead adds 15 to whatever the previous round left; for example, 240 after round
            // three gives 255.
            if (round.Name != WinnerRound)
            {
                switch (roundNumber)
                {
                    case 1: marginTop = 15d; break;
                    case 2: marginTop = 90d; break;
                    case 3: marginTop = 240d; break;
                    case 4: marginTop = 540d; break;
                    case 5: marginTop = 1140d; break;
                    case 6: marginTop = 2340d; break;
                    case 7: marginTop = 4740d; break;
                }
            }
            else
            {
                marginTop += 15d;
            }

            // Seat counter reset for every round but only advanced in round one. There each match
            // uses four numbers: the first match shows 1 to 4, the second 5 to 8.
            int position = 0;
            foreach (var userDraw in round.UserDraws)
            {
                // Bottom margin is twice the top: round one gives 15px top and 30px bottom, round
                // two gives 90px and 180px. The "#" format prints the top as a whole number with
                // no decimals.
                marginBottom = marginTop * 2d;
                builder.OpenElement(31, "div");
                builder.AddAttribute(32, "class", "ud-r-ud");
                builder.AddAttribute(33, "style", $"margin-top:{marginTop.ToString("#")}px;margin-bottom:{marginBottom}px;");
                builder.AddAttribute(34, Scope);
                builder.OpenElement(35, "div");
                // The round name is appended as a CSS class, so a name containing spaces yields
                // several classes.
                builder.AddAttribute(36, "class", $"match {round.Name}");
                builder.AddAttribute(37, Scope);

                // Computed once per match, then reused for both players of a team and to choose
                // which way the score is printed.
                bool teamOneWon = IsWinner(userDraw.WinnerId, userDraw.PlayerOneId);
                bool teamTwoWon = IsWinner(userDraw.WinnerId, userDraw.PlayerTwoId);

                // Team one, first player
                builder.OpenElement(38, "div");
                builder.AddAttribute(39, "class", "player");
                builder.AddAttribute(40, Scope);
                // Seat number, flag with club, rank and an empty cell are rendered only in the
                // first round, under the fixed column titles.
                if (roundNumber == 1)
                {
                    position++;
                    builder.OpenElement(41, "div");
                    builder.AddAttribute(42, "class", "ud-r-ud");
                    builder.AddAttribute(43, Scope);
                    builder.AddContent(44, position);
                    builder.CloseElement();
                    builder.AddMarkupContent(45, "\r\n                                                ");
                    builder.OpenElement(46, "div");
                    builder.AddAttribute(47, "class", "ud-r-ud");
                    builder.AddAttribute(48, Scope);
                    if (!string.IsNullOrEmpty(userDraw.PlayerOneFlag))
                    {
                        builder.OpenElement(49, "img");
                        builder.AddAttribute(50, "class", "flag");
                        builder.AddAttribute(51, "src", $"{FlagUrl}{userDraw.PlayerOneFlag}.svg");
                        builder.AddAttribute(52, "img");
                        builder.AddAttribute(53, Scope);
                        builder.CloseElement();
                    }
                    builder.AddContent(54, userDraw.PlayerOneClub);
                    builder.CloseElement();
                    builder.AddMarkupContent(55, "\r\n                                                ");
                    builder.OpenElement(56, "div");
                    builder.AddAttribute(57, "class", "ud-r-ud");
                    builder.AddAttribute(58, Scope);
                    builder.AddContent(59, userDraw.PlayerOneRank);
                    builder.CloseElement();
                    builder.AddMarkupContent(60, "\r\n                                                <div class=\"ud-r-ud\" b-f1ox9bvspw></div>");
                }
                builder.OpenElement(61, "div");
                // Both partners of team one use teamOneWon, so the pair is highlighted together.
                builder.AddAttribute(62, "class", PlayerNameClass(teamOneWon));
                builder.AddAttribute(63, Scope);
                builder.AddContent(64, userDraw.PlayerOneFirstName);
                builder.AddMarkupContent(65, "\r\n                                                ");
                builder.AddContent(66, userDraw.PlayerOneLastName);
                builder.AddMarkupContent(67, "\r\n                                                ");
                // Bye and Qualifier render as empty text when false. The same text frames are
                // therefore present whether or not the flags are set.
                builder.AddContent(68, userDraw.IsByePlayerOne ? "Bye" : "");
                builder.AddMarkupContent(69, "\r\n                                                ");
                builder.AddContent(70, userDraw.IsQualifierPlayerOne ? "Qualifier" : "");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(71, "\r\n                                         ");

                // Team one, partner
                builder.OpenElement(72, "div");
                builder.AddAttribute(73, "class", "player");
                builder.AddAttribute(74, Scope);
                // Same first-round cells as for the first player, drawn from the partner's flag,
                // club and rank fields, with the seat counter advanced again.
                if (roundNumber == 1)
                {
                    position++;
                    builder.OpenElement(75, "div");
                    builder.AddAttribute(76, "class", "ud-r-ud");
                    builder.AddAttribute(77, Scope);
                    builder.AddContent(78, position);
                    builder.CloseElement();
                    builder.AddMarkupContent(79, "\r\n                                                ");
                    builder.OpenElement(80, "div");
                    builder.AddAttribute(81, "class", "ud-r-ud");
                    builder.AddAttribute(82, Scope);
                    if (!string.IsNullOrEmpty(userDraw.PlayerFriendOneFlag))
                    {
                        builder.OpenElement(83, "img");
                        builder.AddAttribute(84, "class", "flag");
                        builder.AddAttribute(85, "src", $"{FlagUrl}{userDraw.PlayerFriendOneFlag}.svg");
                        builder.AddAttribute(86, "img");
                        builder.AddAttribute(87, Scope);
                        builder.CloseElement();
                    }
                    builder.AddContent(88, userDraw.PlayerFriendOneClub);
                    builder.CloseElement();
                    builder.AddMarkupContent(89, "\r\n                                                ");
                    builder.OpenElement(90, "div");
                    builder.AddAttribute(91, "class", "ud-r-ud");
                    builder.AddAttribute(92, Scope);
                    builder.AddContent(93, userDraw.PlayerFriendOneRank);
                    builder.CloseElement();
                    builder.AddMarkupContent(94, "\r\n                                                <div class=\"ud-r-ud\" b-f1ox9bvspw></div>");
                }
                builder.OpenElement(95, "div");
                builder.AddAttribute(96, "class", PlayerNameClass(teamOneWon));
                builder.AddAttribute(97, Scope);
                builder.AddContent(98, userDraw.PlayerFriendOneFirstName);
                builder.AddMarkupContent(99, "\r\n                                                ");
                builder.AddContent(100, userDraw.PlayerFriendOneLastName);
                builder.AddMarkupContent(101, "\r\n                                                ");
                builder.AddContent(102, userDraw.IsByeFriendOne ? "Bye" : "");
                builder.AddMarkupContent(103, "\r\n                                                ");
                builder.AddContent(104, userDraw.IsQualifierPlayerOne ? "Qualifier" : "");
                builder.CloseElement();
                builder.CloseElement();

                // In the Winner round, team two and its partner are not rendered, so the box holds
                // only team one's pair.
                if (round.Name != WinnerRound)
                {
                    // Team two, first player
                    builder.OpenElement(105, "div");
                    builder.AddAttribute(106, "class", "player");
                    builder.AddAttribute(107, Scope);
                    if (roundNumber == 1)
                    {
                        position++;
                        builder.OpenElement(108, "div");
                        builder.AddAttribute(109, "class", "ud-r-ud");
                        builder.AddAttribute(110, Scope);
                        builder.AddContent(111, position);
                        builder.CloseElement();
                        builder.AddMarkupContent(112, "\r\n                                                    ");
                        builder.OpenElement(113, "div");
                        builder.AddAttribute(114, "class", "ud-r-ud");
                        builder.AddAttribute(115, Scope);
                        if (!string.IsNullOrEmpty(userDraw.PlayerTwoFlag))
                        {
                            builder.OpenElement(116, "img");
                            builder.AddAttribute(117, "class", "flag");
                            builder.AddAttribute(118, "src", $"{FlagUrl}{userDraw.PlayerTwoFlag}.svg");
                            builder.AddAttribute(119, "img");
                            builder.AddAttribute(120, Scope);
                            builder.CloseElement();
                        }
                        builder.AddContent(121, userDraw.PlayerTwoClub);
                        builder.CloseElement();
                        builder.AddMarkupContent(122, "\r\n                                                    ");
                        builder.OpenElement(123, "div");
                        builder.AddAttribute(124, "class", "ud-r-ud");
                        builder.AddAttribute(125, Scope);
                        builder.AddContent(126, userDraw.PlayerTwoRank);
                        builder.CloseElement();
                        builder.AddMarkupContent(127, "\r\n                                                    <div class=\"ud-r-ud\" b-f1ox9bvspw></div>");
                    }
                    builder.OpenElement(128, "div");
                    builder.AddAttribute(129, "class", PlayerNameClass(teamTwoWon));
                    builder.AddAttribute(130, Scope);
                    builder.AddContent(131, userDraw.PlayerTwoFirstName);
                    builder.AddMarkupContent(132, "\r\n                                                    ");
                    builder.AddContent(133, userDraw.PlayerTwoLastName);
                    builder.AddMarkupContent(134, "\r\n                                                    ");
                    builder.AddContent(135, userDraw.IsByePlayerTwo ? "Bye" : "");
                    builder.AddMarkupContent(136, "\r\n                                                    ");
                    builder.AddContent(137, userDraw.IsQualifierPlayerTwo ? "Qualifier" : "");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(138, "\r\n                                            ");

                    // Team two, partner
                    builder.OpenElement(139, "div");
                    builder.AddAttribute(140, "class", "player");
                    builder.AddAttribute(141, Scope);
                    if (roundNumber == 1)
                    {
                        position++;
                        builder.OpenElement(142, "div");
                        builder.AddAttribute(143, "class", "ud-r-ud");
                        builder.AddAttribute(144, Scope);
                        builder.AddContent(145, position);
                        builder.CloseElement();
                        builder.AddMarkupContent(146, "\r\n                                                    ");
                        builder.OpenElement(147, "div");
                        builder.AddAttribute(148, "class", "ud-r-ud");
                        builder.AddAttribute(149, Scope);
                        if (!string.IsNullOrEmpty(userDraw.PlayerFriendTwoFlag))
                        {
                            builder.OpenElement(150, "img");
                            builder.AddAttribute(151, "class", "flag");
                            builder.AddAttribute(152, "src", $"{FlagUrl}{userDraw.PlayerFriendTwoFlag}.svg");
                            builder.AddAttribute(153, "img");
                            builder.AddAttribute(154, Scope);
                            builder.CloseElement();
                        }
                        builder.AddContent(155, userDraw.PlayerFriendTwoClub);
                        builder.CloseElement();
                        builder.AddMarkupContent(156, "\r\n                                                    ");
                        builder.OpenElement(157, "div");
                        builder.AddAttribute(158, "class", "ud-r-ud");
                        builder.AddAttribute(159, Scope);
                        builder.AddContent(160, userDraw.PlayerFriendTwoRank);
                        builder.CloseElement();
                        builder.AddMarkupContent(161, "\r\n                                                    <div class=\"ud-r-ud\" b-f1ox9bvspw></div>");
                    }
                    builder.OpenElement(162, "div");
                    builder.AddAttribute(163, "class", PlayerNameClass(teamTwoWon));
                    builder.AddAttribute(164, Scope);
                    builder.AddContent(165, userDraw.PlayerFriendTwoFirstName);
                    builder.AddMarkupContent(166, "\r\n                                                    ");
                    builder.AddContent(167, userDraw.PlayerFriendTwoLastName);
                    builder.AddMarkupContent(168, "\r\n                                                    ");
                    builder.AddContent(169, userDraw.IsByeFriendTwo ? "Bye" : "");
                    builder.AddMarkupContent(170, "\r\n                                                    ");
                    builder.AddContent(171, userDraw.IsQualifierPlayerTwo ? "Qualifier" : "");
                    builder.CloseElement();
                    builder.CloseElement();
                }

                // Score, shown from the winner's side
                builder.OpenElement(172, "div");
                builder.AddAttribute(173, "class", "match-result");
                builder.AddAttribute(174, Scope);
                string tieBreak1 = string.Empty;
                string tieBreak2 = string.Empty;
                string tieBreak3 = string.Empty;
                // TieBreaks holds per-set values joined by "-", left empty where a set had none.
                // For example, "5--3" gives tieBreak1 "5", an empty tieBreak2 and tieBreak3 "3".
                if (!string.IsNullOrEmpty(userDraw.TieBreaks))
                {
                    var tieBreaks = userDraw.TieBreaks.Split('-');
                    if (!string.IsNullOrEmpty(tieBreaks[0]))
                    {
                        tieBreak1 = tieBreaks[0];
                    }
                    if (!string.IsNullOrEmpty(tieBreaks[1]))
                    {
                        tieBreak2 = tieBreaks[1];
                    }
                    if (!string.IsNullOrEmpty(tieBreaks[2]))
                    {
                        tieBreak3 = tieBreaks[2];
                    }
                }
                // Sets are stored from team one's side and printed unchanged when team one won.
                // Otherwise each set is reversed, and that branch also covers a match with no
                // winner yet. Tiebreak values are printed as stored in both branches.
                if (teamOneWon)
                {
                    builder.AddContent(175, userDraw.Set1);
                    builder.AddContent(176, !string.IsNullOrEmpty(tieBreak1) ? $"({tieBreak1}) " : " ");
                    builder.AddContent(177, userDraw.Set2);
                    builder.AddContent(178, !string.IsNullOrEmpty(tieBreak2) ? $"({tieBreak2}) " : " ");
                    builder.AddContent(179, userDraw.Set3);
                    builder.AddContent(180, !string.IsNullOrEmpty(tieBreak3) ? $"({tieBreak3}) " : " ");
                    builder.AddContent(181, userDraw.Status);
                }
                else
                {
                    // Example: with sets "6-4", "3-6", "7-6", tiebreaks "--5" and team two
                    // winning, the line reads "4-6 6-3 6-7(5) " followed by Status.
                    builder.AddContent(182, ReverseSet(userDraw.Set1));
                    // In both branches a space follows each set whether or not it had a tiebreak,
                    // so the sets stay separated.
                    builder.AddContent(183, !string.IsNullOrEmpty(tieBreak1) ? $"({tieBreak1}) " : " ");
                    builder.AddContent(184, ReverseSet(userDraw.Set2));
                    builder.AddContent(185, !string.IsNullOrEmpty(tieBreak2) ? $"({tieBreak2}) " : " ");
                    builder.AddContent(186, ReverseSet(userDraw.Set3));
                    builder.AddContent(187, !string.IsNullOrEmpty(tieBreak3) ? $"({tieBreak3}) " : " ");
                    builder.AddContent(188, userDraw.Status);
                }
                // Closes, in order, match-result, the match box and the ud-r-ud wrapper opened for
                // this match.
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            // Closes this round's column, opened before the match loop.
            builder.CloseElement();
        }
        // Closes, in order, userDraw, the draw container, and the two outer divs opened at the
        // start. Opens and closes must stay balanced, or later frames nest under the wrong parent.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
