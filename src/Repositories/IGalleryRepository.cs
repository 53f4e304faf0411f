/*
 * Contract for fetching the gallery list and one gallery by id.
 */
using App.ViewModel.Gallery;

namespace Web.Repositories;

public interface IGalleryRepository
{
    Task<List<GallerySimpleViewModel>> Get();
    Task<GalleryViewModel> Get(Guid? id);
}
