/*
 * One order-of-play day, identified by Id, with a nullable Date.
 */
namespace App.ViewModel.Tournament
{
    public class TournamentOrderOfPlayDateViewModel
    {
        public Guid Id { get; set; }
        public DateTime? Date { get; set; }
    }
}
