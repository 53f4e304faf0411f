/*
 * A gallery's title with its images as MediaViewModel entries; it carries no id.
 */
using App.ViewModel.Media;

namespace App.ViewModel.Gallery
{
    public class GalleryViewModel
    {
        public string Title { get; set; }
        public List<MediaViewModel> Images { get; set; }
    }
}
