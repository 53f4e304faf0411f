using App.ViewModel.Advertisments;
using Web.Helper;
using Web.Services;

namespace Web.Repositories;

public class AnnouncementRepository : BaseRepository, IAnnouncementRepository
{
    public AnnouncementRepository(IHttpService http) : base(http)
    {
    }

    /// <summary>
    /// The token is not passed to the request, so the call cannot be cancelled.
    /// </summary>
    public async Task<List<AdvertismentsViewModel>> Get(CancellationToken cancellationToken)
    {
        // The route is /v1/Adver/GetAll.
        var announcement = await _http.Get<List<AdvertismentsViewModel>>(rootApi + "/v1/Adver/GetAll");
        if (announcement == null)
            return null;
        if (announcement.Data != null)
            return announcement.Data;
        return null;
    }
}
