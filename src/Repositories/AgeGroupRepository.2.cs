using App.ViewModel.AgeGroup;
using Web.Helper;
using Web.Services;

namespace Web.Repositories;

public class AgeGroupRepository : BaseRepository, IAgeGroupRepository
{
    public AgeGroupRepository(IHttpService http) : base(http)
    {
    }

    /// <summary>
    /// A Guid.Empty categoryId is still sent to the API.
    /// </summary>
    public async Task<List<AgeGroupViewModel>> GetList(Guid categoryId)
    {
        // Age groups are served from the Category route, not a route of their own.
        var list = await _http.Get<List<AgeGroupViewModel>>($"{rootApi}/v1/Category/GetAgeGroupList?categoryId={categoryId}");
        if (list == null)
            return null;
        if (list.Data != null)
            return list.Data;
        return null;
    }
}
