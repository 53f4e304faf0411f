/*
 * Full news item with subject, summary, body text, main image and date; unlike SimpleNewsViewModel
 * it has no Id.
 */
namespace App.ViewModel.News
{
    public class NewsViewModel
    {
        public string Title { get; set; }
        public string Subject { get; set; }
        public string Summary { get; set; }
        public string Text { get; set; }
        public string MainImage { get; set; }
        public DateTime Date { get; set; }
    }
}
