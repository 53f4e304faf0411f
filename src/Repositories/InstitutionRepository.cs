/*
 * Calls the Institution endpoints. Get pages through institutions with a search text and unwraps
 * the list, returning null when there is no result or no Data. The other three methods return the
 * whole ApiResult, so callers can inspect it before using Data.
 */
using App.ViewModel.Institution;
using App.ViewModel.User;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Web.Helper;
using Web.Services;

namespace Web.Repositories
{
    public class InstitutionRepository : BaseRepository, IInstitutionRepository
    {
        public InstitutionRepository(IHttpService http) : base(http)
        {
        }

        public async Task<List<InstitutionViewModel>> Get(int page, string q)
        {
            // Page and q go straight into the query; for example page 2 with q "abc" requests
            // GetList?page=2&q=abc.
            var response = await _http.Get<List<InstitutionViewModel>>($"{rootApi}/v1/Institution/GetList?page={page}&q={q}");
            if (response == null) return default;
            if (response.Data != null)
                return response.Data;
            return default;
        }
        public async Task<ApiResult<InstitutionFullViewModel>> GetById(Guid id)
        {
            // The ApiResult is returned unchanged, so a failed status reaches the caller as a
            // result built by the HTTP service.
            return await _http.Get<InstitutionFullViewModel>($"{rootApi}/v1/Institution/GetById?id={id}");
        }
        public async Task<ApiResult<List<CoachViewModel>>> GetCoaches(Guid id)
        {
            return await _http.Get<List<CoachViewModel>>($"{rootApi}/v1/Institution/GetCoaches?id={id}");
        }

        public async Task<ApiResult<List<PlayerViewModel>>> GetPlayers(Guid id)
        {
            return await _http.Get<List<PlayerViewModel>>($"{rootApi}/v1/Institution/GetPlayers?id={id}");
        }
    }
}
