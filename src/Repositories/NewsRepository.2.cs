using App.Common;
using App.ViewModel.News;
using Web.Helper;
using Web.Services;

namespace Web.Repositories;

public class NewsRepository : BaseRepository, INewsRepository
{
    public NewsRepository(IHttpService http) : base(http)
    {
    }

    /// <summary>
    /// q is not escaped. A null categoryId sends an empty value, and the token is not used.
    /// </summary>
    public async Task<List<SimpleNewsViewModel>> GetNewsList(int page, string q, Guid? categoryId, CancellationToken cancellationToken)
    {
        var newsList = await _http.Get<List<SimpleNewsViewModel>>($"{rootApi}/v1/News/GetNewsList?page={page}&q={q}&categoryId={categoryId}");
        if (newsList == null)
            return null;
        if (newsList.Data != null)
            return newsList.Data;
        return null;
    }

    /// <summary>
    /// Returns null when the call fails or the news item has no data.
    /// </summary>
    public async Task<NewsViewModel> GetById(Guid? id, CancellationToken cancellationToken)
    {
        var news = await _http.Get<NewsViewModel>($"{rootApi}/v1/News/GetById?id={id}");
        if (news == null)
            return null;
        if (news.Data != null)
            return news.Data;
        return null;
    }

    public async Task<List<SimpleNewsViewModel>> GetLatestNews(CancellationToken cancellationToken)
    {
        // No parameters are sent, so the API decides how many items count as latest.
        var news = await _http.Get<List<SimpleNewsViewModel>>($"{rootApi}/v1/News/GetLatestNews");
        if (news == null)
            return null;
        if (news.Data != null)
            return news.Data;
        return null;
    }
}
