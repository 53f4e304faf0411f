using App.ViewModel.Category;
using Web.Helper;
using Web.Services;

namespace Web.Repositories;

public class CategoryRepository : BaseRepository, ICategoryRepository
{
    public CategoryRepository(IHttpService http) : base(http)
    {
    }

    /// <summary>
    /// The kind value is concatenated into the URL without escaping, so special characters reach
    /// the API unchanged.
    /// </summary>
    public async Task<List<CategoryViewModel>> GetList(string kind)
    {
        var list = await _http.Get<List<CategoryViewModel>>($"{rootApi}/v1/Category/GetList?kind={kind}");
        if (list == null)
            return null;
        if (list.Data != null)
            return list.Data;
        return null;
    }
}
