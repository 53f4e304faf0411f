/*
 * A player listed in a tournament, with nullable age and rank.
 */
namespace App.ViewModel.Tournament
{
    public class UserInTournamentViewModel
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int? Age { get; set; }
        public int? Rank { get; set; }
    }
}
