/*
 * Fetches ranking data from the API under rootApi. Each method builds a query URL, calls
 * IHttpService.Get and returns the Data of the result. It returns null when the result itself is
 * null or its Data is null, so a null return stands for both cases.
 */
using App.ViewModel.Ranking;
using Web.Helper;
using Web.Services;

namespace Web.Repositories;

public class RankingRepository : BaseRepository, IRankingRepository
{
    public RankingRepository(IHttpService http) : base(http)
    {
    }


    public async Task<List<DateTime>> GetDates(string kind)
    {
        var list = await _http.Get<List<DateTime>>(rootApi + "/v1/Ranking/GetDates?kind=" + kind);
        if (list == null)
            return null;
        if (list.Data != null)
            return list.Data;
        return null;
    }

    public async Task<List<TopRankingItemViewModel>> GetTopRanking(Guid ageId)
    {
        var list = await _http.Get<List<TopRankingItemViewModel>>($"{rootApi}/v1/Ranking/GetTopRankings?ageGroupId={ageId}");
        if (list == null)
            return null;
        if (list.Data != null)
            return list.Data;
        return null;
    }

    public async Task<List<RankingViewModel>> GetRanking(string date, Guid? ageGroupId, string kind)
    {
        // The date string goes into the URL as given. A null ageGroupId or kind leaves that
        // parameter empty, as in ageGroupId=&kind=.
        var list = await _http.Get<List<RankingViewModel>>($"{rootApi}/v1/Ranking/GetRanking?date={date}&ageGroupId={ageGroupId}&kind={kind}");
        if (list == null)
            return null;
        if (list.Data != null)
            return list.Data;
        return null;
    }

}
