/*
 * Draw sheet of a tournament: TournamentDrawViewModel names the draw and holds its rounds in
 * order, each round holds its matches as UserDrawViewModel, and each match has two sides. A side
 * is a player with name, flag, club and rank, and the Friend fields add a second person to that
 * side; TournamentDrawDouble numbers each of them, so two first-round matches give 8 slots against
 * 4 in TournamentDraw. The tests also render a draw whose Rounds is null and expect just its name.
 */
namespace App.ViewModel.Tournament
{
    public class TournamentDrawViewModel
    {
        public string DrawName { get; set; }
        public string Kind { get; set; }
        public List<TournamentDrawRoundViewModel> Rounds { get; set; }
    }

    public class TournamentDrawRoundViewModel
    {
        public string Name { get; set; }
        public List<UserDrawViewModel> UserDraws { get; set; }
    }

    public class UserDrawViewModel
    {
        public Guid? PlayerOneId { get; set; }
        public string PlayerOneFirstName { get; set; }
        public string PlayerOneLastName { get; set; }
        public string PlayerOneFlag { get; set; }
        public string PlayerOneClub { get; set; }
        public int? PlayerOneRank { get; set; }
        /// <summary>
        /// When true, the draw shows Bye in place of this side's name, as the Final in
        /// ComponentsTests does for player two.
        /// </summary>
        public bool IsByePlayerOne { get; set; }
        /// <summary>
        /// Adds a Qualifier label to player one's name in the draw, as for Sara in ComponentsTests.
        /// </summary>
        public bool IsQualifierPlayerOne { get; set; }
        public Guid? PlayerTwoId { get; set; }
        public string PlayerTwoFirstName { get; set; }
        public string PlayerTwoLastName { get; set; }
        public string PlayerTwoFlag { get; set; }
        public string PlayerTwoClub { get; set; }
        public int? PlayerTwoRank { get; set; }
        public bool IsByePlayerTwo { get; set; }
        public bool IsQualifierPlayerTwo { get; set; }
        public string PlayerFriendOneFirstName { get; set; }
        public string PlayerFriendOneLastName { get; set; }
        public string PlayerFriendOneFlag { get; set; }
        public string PlayerFriendOneClub { get; set; }
        public int? PlayerFriendOneRank { get; set; }
        public bool IsByeFriendOne { get; set; }
        public string PlayerFriendTwoFirstName { get; set; }
        public string PlayerFriendTwoLastName { get; set; }
        public string PlayerFriendTwoFlag { get; set; }
        public string PlayerFriendTwoClub { get; set; }
        public int? PlayerFriendTwoRank { get; set; }
        public bool IsByeFriendTwo { get; set; }
        /// <summary>
        /// Tells which side won; the draw marks that player as winner and prints the set scores
        /// from their side.
        /// </summary>
        public Guid? WinnerId { get; set; }
        /// <summary>
        /// Each set is stored as games like 6-3; in the tests a match won by player two shows 6-3
        /// as 3-6, so the text is from player one's side and gets flipped for a player-two win.
        /// </summary>
        public string Set1 { get; set; }
        public string Set2 { get; set; }
        public string Set3 { get; set; }
        /// <summary>
        /// One character per set, a dash meaning no tiebreak; a digit is shown in parentheses after
        /// that set, so -5- turns the second set 7-6 into 7-6(5).
        /// </summary>
        public string TieBreaks { get; set; }
        public string Status { get; set; }
    }
}
