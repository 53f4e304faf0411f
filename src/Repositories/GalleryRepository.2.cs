using App.ViewModel.Gallery;
using Web.Services;

namespace Web.Repositories;

public class GalleryRepository : BaseRepository, IGalleryRepository
{
    public GalleryRepository(IHttpService http) : base(http)
    {
    }

    public async Task<List<GallerySimpleViewModel>> Get()
    {
        var gallery = await _http.Get<List<GallerySimpleViewModel>>(rootApi + "/v1/Gallery/GetGalleries");
        if (gallery == null)
            return null;
        if (gallery.Data != null)
            return gallery.Data;
        return null;
    }
    /// <summary>
    /// A null id is sent as an empty value.
    /// </summary>
    public async Task<GalleryViewModel> Get(Guid? id)
    {
        // The slash before '?' is part of the route that is sent.
        var gallery = await _http.Get<GalleryViewModel>($"{rootApi}/v1/Gallery/GetGallery/?id={id}");
        if (gallery == null)
            return null;
        if (gallery.Data != null)
            return gallery.Data;
        return null;
    }
}
