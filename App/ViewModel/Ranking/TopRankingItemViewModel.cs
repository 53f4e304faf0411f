/*
 * A ranking row like RankingViewModel, plus CountryName, CountryCodeAlpha2 and CountryCodeAlpha3
 * for the player's country.
 */
namespace App.ViewModel.Ranking
{
    public class TopRankingItemViewModel
    {
        public Guid PlayerId { get; set; }
        public int Rank { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CountryName { get; set; }
        public string CountryCodeAlpha2 { get; set; }
        public string CountryCodeAlpha3 { get; set; }
        public int Point { get; set; }
    }
}
