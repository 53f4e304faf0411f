/*
 * Reads galleries from the Gallery endpoints: the parameterless Get returns the summary list, and
 * Get(id) returns one gallery in full. Both unwrap the API result and return null when it or its
 * Data is null.
 */
using App.ViewModel.Gallery;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Web.Services;

namespace Web.Repositories
{
    public class GalleryRepository : BaseRepository, IGalleryRepository
    {
        public GalleryRepository(IHttpService http) : base(http)
        {
        }

        public async Task<List<GallerySimpleViewModel>> Get()
        {
            var response = await _http.Get<List<GallerySimpleViewModel>>(rootApi + "/v1/Gallery/GetList");
            if (response == null) return default;
            
            if (response.Data != null)
                return response.Data;
            return default;
        }
        public async Task<GalleryViewModel> Get(Guid? id)
        {
            // A null id interpolates as an empty string, so the request carries "id=" with no
            // value.
            var response = await _http.Get<GalleryViewModel>($"{rootApi}/v1/Gallery/Get?id={id}");
            if (response == null) return default;
            if (response.Data != null)
                return response.Data;
            return default;
        }
    }
}
