/*
 * One media item: a title and the URL of its file.
 */
namespace App.ViewModel.Media
{
    public class MediaViewModel
    {
        public string Title { get; set; }
        public string FileUrl { get; set; }
    }
}
