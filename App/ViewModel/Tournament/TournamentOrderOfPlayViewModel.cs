/*
 * Order of play for one day: the courts in use and the matches on them as one flat list. Each
 * PlayViewModel links to its court only through CourtId, set against a CourtViewModel Id, and
 * carries the match's draw kind, category, age group and round with both sides' names. The Friend
 * names hold a second person per side.
 */
namespace App.ViewModel.Tournament
{
    public class TournamentOrderOfPlayViewModel
    {
        public List<CourtViewModel> Courts { get; set; }
        public List<PlayViewModel> Plays { get; set; }
    }

    public class CourtViewModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class PlayViewModel
    {
        public Guid CourtId { get; set; }
        /// <summary>
        /// Nullable position of the match on its court; Time is nullable too, so a match may have
        /// neither.
        /// </summary>
        public int? Order { get; set; }
        public string Heading { get; set; }
        public TimeSpan? Time { get; set; }
        public string TournamentDrawKind { get; set; }
        public string CategoryName { get; set; }
        public string AgeGroupName { get; set; }
        public string RoundName { get; set; }
        /// <summary>
        /// Winner's id, nullable, in the same id space as PlayerOneId and PlayerTwoId.
        /// </summary>
        public Guid? WinnrId { get; set; }
        public Guid? PlayerOneId { get; set; }
        public string PlayerOneFirstName { get; set; }
        public string PlayerOneLastName { get; set; }
        public string FriendOneFirstName { get; set; }
        public string FriendOneLastName { get; set; }
        public Guid? PlayerTwoId { get; set; }
        public string PlayerTwoFirstName { get; set; }
        public string PlayerTwoLastName { get; set; }
        public string FriendTwoFirstName { get; set; }
        public string FriendTwoLastName { get; set; }
        /// <summary>
        /// The whole score as one string, unlike the per-set fields of UserDrawViewModel.
        /// </summary>
        public string DrawScore { get; set; }
    }
}
