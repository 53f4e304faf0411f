/*
 * Short form of a gallery for lists: its id, title and main image.
 */
namespace App.ViewModel.Gallery
{
    public class GallerySimpleViewModel
    {
        public Guid Id { get; set; }
        public string Title { get; set; }
        public string MainImage { get; set; }
    }
}
