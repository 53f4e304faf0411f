/*
 * Fetches the rules list from rootApi plus /v1/Rules/Get and returns the result's Data, or null
 * when either the result or its Data is null.
 */
using App.ViewModel.Rules;
using Web.Helper;
using Web.Services;

namespace Web.Repositories;

public class RulesRepository : BaseRepository, IRulesRepository
{
    public RulesRepository(IHttpService http) : base(http)
    {
    }

    public async Task<List<RulesViewModel>> Get(CancellationToken cancellationToken)
    {
        var rules = await _http.Get<List<RulesViewModel>>(rootApi + "/v1/Rules/Get");
        if (rules == null)
            return null;
        if (rules.Data != null)
            return rules.Data;
        return null;
    }
}
