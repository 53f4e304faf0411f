/*
 * A rules page: title and description plus three fixed file slots, each a numbered title and URL
 * pair, so there is no place for a fourth file.
 */
namespace App.ViewModel.Rules
{
    public class RulesViewModel
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string FileTitle1 { get; set; }
        public string FileUrl1 { get; set; }
        public string FileTitle2 { get; set; }
        public string FileUrl2 { get; set; }
        public string FileTitle3 { get; set; }
        public string FileUrl3 { get; set; }
    }
}
