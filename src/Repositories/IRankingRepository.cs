/*
 * Contract for ranking data: top entries per age group, available dates per kind, and full
 * rankings.
 */
using App.ViewModel.Ranking;

namespace Web.Repositories
{

    public interface IRankingRepository
    {
        Task<List<TopRankingItemViewModel>> GetTopRanking(Guid ageId);
        Task<List<DateTime>> GetDates(string kind);
        Task<List<RankingViewModel>> GetRanking(string date, Guid? ageGroupId, string kind);
    }
}
