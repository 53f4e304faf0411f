/*
 * One row of a ranking table: the player's id, rank, name and points.
 */
namespace App.ViewModel.Ranking
{
    public class RankingViewModel
    {
        public Guid PlayerId { get; set; }
        public int Rank { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int Point { get; set; }
    }
}
