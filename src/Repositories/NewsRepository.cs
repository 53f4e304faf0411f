/*
 * Reads news from the News endpoints: a paged, filterable list, a single article by id, and the
 * latest items. Each method unwraps the API result and returns its Data, or null when the result
 * or its Data is null.
 */
using App.ViewModel.News;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Web.Services;

namespace Web.Repositories
{
    public class NewsRepository : BaseRepository, INewsRepository
    {
        public NewsRepository(IHttpService http) : base(http)
        {
        }

        public async Task<List<SimpleNewsViewModel>> GetNewsList(int page, string q, Guid? categoryId, CancellationToken cancellationToken)
        {
            // A null categoryId interpolates as empty, giving "categoryId=" with no value; for
            // example page 1 with q "x" and no category requests GetAll?page=1&q=x&categoryId=.
            var response = await _http.Get<List<SimpleNewsViewModel>>($"{rootApi}/v1/News/GetAll?page={page}&q={q}&categoryId={categoryId}");
            if (response == null) return default;

            if (response.Data != null)
                return response.Data;
            return default;
        }

        public async Task<NewsViewModel> GetById(Guid? id, CancellationToken cancellationToken)
        {
            // A null id likewise produces "id=" with no value.
            var response = await _http.Get<NewsViewModel>($"{rootApi}/v1/News/GetById?id={id}");
            if (response == null) return default;
            if (response.Data != null)
                return response.Data;
            return default;
        }

        public async Task<List<SimpleNewsViewModel>> GetLatestNews(CancellationToken cancellationToken)
        {
            // Takes no paging or filter values; the endpoint decides how many items count as
            // latest.
            var response = await _http.Get<List<SimpleNewsViewModel>>(rootApi + "/v1/News/Latest");
            if (response == null) return default;

            if (response.Data != null)
                return response.Data;
            return default;
        }
    }
}
