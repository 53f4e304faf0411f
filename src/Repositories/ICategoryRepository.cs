/*
 * Contract for fetching categories filtered by a kind string.
 */
using App.ViewModel.Category;

namespace Web.Repositories
{

    public interface ICategoryRepository
    {
        Task<List<CategoryViewModel>> GetList(string kind);
    }
}
