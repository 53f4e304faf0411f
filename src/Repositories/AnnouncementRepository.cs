/*
 * Fetches the advertisement list from the Advertisments/Get endpoint. It unwraps the API result
 * and returns its Data, or null when either the result or its Data is null, so callers must handle
 * a null list.
 */
using App.ViewModel.Advertisments;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Web.Services;

namespace Web.Repositories
{
    public class AnnouncementRepository : BaseRepository, IAnnouncementRepository
    {
        public AnnouncementRepository(IHttpService http) : base(http)
        {
        }

        public async Task<List<AdvertismentsViewModel>> Get(CancellationToken cancellationToken)
        {
            var response = await _http.Get<List<AdvertismentsViewModel>>(rootApi + "/v1/Advertisments/Get");
            if (response == null) return default;

            if (response.Data != null)
                return response.Data;
            return default;
        }
    }
}
