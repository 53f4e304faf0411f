using App.ViewModel.News;

namespace Web.Repositories
{
    /// <summary>
    /// The cancellation tokens are accepted but not used by the implementation.
    /// </summary>
    public interface INewsRepository
    {
        Task<List<SimpleNewsViewModel>> GetNewsList(int page, string q, Guid? categoryId, CancellationToken cancellationToken);
        Task<NewsViewModel> GetById(Guid? id, CancellationToken cancellationToken);
        Task<List<SimpleNewsViewModel>> GetLatestNews(CancellationToken cancellationToken);
    }
}
