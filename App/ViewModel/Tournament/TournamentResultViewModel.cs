/*
 * Results of a tournament: each TournamentResultViewModel is a named draw whose rounds list their
 * matches. A ResultDrawViewModel gives each side's player and optional partner by nullable id and
 * by name, the winner's nullable id, the full score as one string and a status string. Unlike
 * UserDrawViewModel it has no flags, clubs, ranks or per-set scores.
 */
namespace App.ViewModel.Tournament
{
    public class TournamentResultViewModel
    {
        public string Name { get; set; }
        public List<ResultRoundViewModel> Rounds { get; set; }
    }

    public class ResultRoundViewModel
    {
        public string Name { get; set; }
        public List<ResultDrawViewModel> Draws { get; set; }
    }

    public class ResultDrawViewModel
    {
        public Guid? WinnderId { get; set; }
        public Guid? PlayerOneId { get; set; }
        public string PlayerOneFirstName { get; set; }
        public string PlayerOneLastName { get; set; }
        public Guid? FriendOneId { get; set; }
        public string FriendOneFirstName { get; set; }
        public string FriendOneLastName { get; set; }
        public Guid? PlayerTwoId { get; set; }
        public string PlayerTwoFirstName { get; set; }
        public string PlayerTwoLastName { get; set; }
        public Guid? FriendTwoId { get; set; }
        public string FriendTwoFirstName { get; set; }
        public string FriendTwoLastName { get; set; }
        public string DrawScore { get; set; }
        public string DrawStatus { get; set; }
    }
}
