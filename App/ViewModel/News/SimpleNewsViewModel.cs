/*
 * News list entry with its Id, title, summary, thumbnail image and date.
 */
namespace App.ViewModel.News
{
    public class SimpleNewsViewModel
    {
        public Guid Id { get; set; }
        public string Title { get; set; }
        public string Summary { get; set; }
        public string ImageThumb { get; set; }
        public DateTime Date { get; set; }
    }
}
