/*
 * Fetches sponsors from the Sponsor GetList endpoint under rootApi and returns the list, or null
 * when the HTTP result or its Data is null.
 */
using App.ViewModel.Sponsor;
using Web.Services;

namespace Web.Repositories;

public class SponsorRepository : BaseRepository, ISponsorRepository
{
    public SponsorRepository(IHttpService http) : base(http)
    {
    }
    public async Task<List<SponsorViewModel>> Get()
    {
        var sponsor = await _http.Get<List<SponsorViewModel>>(rootApi + "/v1/Sponsor/GetList");
        if (sponsor == null)
            return null;
        if (sponsor.Data != null)
            return sponsor.Data;
        return null;
    }

}
