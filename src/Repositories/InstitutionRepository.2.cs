using App.ViewModel.Institution;
using App.ViewModel.User;
using Web.Helper;
using Web.Services;

namespace Web.Repositories;

/// <summary>
/// Every route is under /v1/Instit.
/// </summary>
public class InstitutionRepository : BaseRepository, IInstitutionRepository
{
    public InstitutionRepository(IHttpService http) : base(http)
    {
    }

    /// <summary>
    /// Returns null on failure or when there is no data.
    /// </summary>
    public async Task<List<InstitutionViewModel>> Get(int page, string q)
    {
        var list = await _http.Get<List<InstitutionViewModel>>($"{rootApi}/v1/Instit/GetList?page={page}&q={q}");
        if (list == null)
            return null;
        if (list.Data != null)
            return list.Data;
        return null;
    }

    public async Task<ApiResult<InstitutionFullViewModel>> GetById(Guid id)
    {
        // The caller gets the raw result and must check Data for null.
        return await _http.Get<InstitutionFullViewModel>($"{rootApi}/v1/Instit/GetById?id={id}");
    }

    public async Task<ApiResult<List<CoachViewModel>>> GetCoaches(Guid id)
    {
        // The id is the institution id.
        return await _http.Get<List<CoachViewModel>>($"{rootApi}/v1/Instit/GetCoachesByInstitutionId?id={id}");
    }

    public async Task<ApiResult<List<PlayerViewModel>>> GetPlayers(Guid id)
    {
        return await _http.Get<List<PlayerViewModel>>($"{rootApi}/v1/Instit/GetPlayersByInstitutionId?id={id}");
    }
}
