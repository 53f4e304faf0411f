/*
 * Fetches categories of one kind from the Category/GetList endpoint. It returns the result's Data,
 * or null when the result or its Data is null. The kind text is appended to the query as given.
 */
using App.ViewModel.Category;

using System.Collections.Generic;
using System.Threading.Tasks;

using Web.Services;

namespace Web.Repositories
{
    public class CategoryRepository : BaseRepository, ICategoryRepository
    {
        public CategoryRepository(IHttpService http) : base(http)
        {
        }

        public async Task<List<CategoryViewModel>> GetList(string kind)
        {
            var response = await _http.Get<List<CategoryViewModel>>(rootApi + $"/v1/Category/GetList?kind=" + kind);
            if (response == null) return default;

            if (response.Data != null)
                return response.Data;
            return default;
        }
    }
}
