/*
 * Fetches the age groups of one category from the AgeGroup/GetList endpoint. It returns the
 * result's Data, or null when the HTTP service gives no result or the result carries no Data.
 */
using App.ViewModel.AgeGroup;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Web.Services;

namespace Web.Repositories
{
    public class AgeGroupRepository : BaseRepository, IAgeGroupRepository
    {
        public AgeGroupRepository(IHttpService http) : base(http)
        {
        }

        public async Task<List<AgeGroupViewModel>> GetList(Guid categoryId)
        {
            var response = await _http.Get<List<AgeGroupViewModel>>($"{rootApi}/v1/AgeGroup/GetList?categoryId={categoryId}");
            if (response == null) return default;

            if (response.Data != null)
                return response.Data;
            return default;
        }
    }
}
