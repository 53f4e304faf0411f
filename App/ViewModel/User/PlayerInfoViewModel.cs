/*
 * Profile of one player: personal details, nation and club, playing style and preferred brands,
 * with one PlayerRankViewModel per age group. Each rank entry counts tournaments played and won
 * and gives rank and points in that age group; these are plain ints, so a value left out of the
 * data becomes 0.
 */
namespace App.ViewModel.User
{
    public class PlayerInfoViewModel
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ImageUrl { get; set; }
        public DateTime? BirthDate { get; set; }
        public string Nation { get; set; }
        public Guid? ClubId { get; set; }
        public string Club { get; set; }
        /// <summary>
        /// Free text, shown as given; the player test looks for Two-handed.
        /// </summary>
        public string Backhand { get; set; }
        public string PreferredSurface { get; set; }
        public string PreferredRacquetBrand { get; set; }
        public string PreferredApparelBrand { get; set; }
        public string PreferredBallBrand { get; set; }
        public string PreferredShoesBrand { get; set; }
        public string PreferredBagBrand { get; set; }
        public List<PlayerRankViewModel> Ranks { get; set; }
    }

    public class PlayerRankViewModel
    {
        public string AgeGroupName { get; set; }
        public int TournamentCount { get; set; }
        public int Rank { get; set; }
        public int Point { get; set; }
        public int WinnerCount { get; set; }
    }
}
