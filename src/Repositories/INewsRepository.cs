/*
 * Contract for news: a paged list filtered by search text and an optional category, one item by
 * id, and the latest items.
 */
using App.ViewModel.News;

namespace Web.Repositories
{
    public interface INewsRepository
    {
        Task<List<SimpleNewsViewModel>> GetNewsList(int page, string q, Guid? categoryId, CancellationToken cancellationToken = default);
        Task<NewsViewModel> GetById(Guid? id, CancellationToken cancellationToken = default);
        Task<List<SimpleNewsViewModel>> GetLatestNews(CancellationToken cancellationToken = default);
    }
}
