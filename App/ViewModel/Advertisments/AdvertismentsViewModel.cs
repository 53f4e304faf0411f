/*
 * One advertisment: the banner slot it fills, the image with its alt text, and its link.
 */
using App.Entities.Common;

namespace App.ViewModel.Advertisments
{
    public class AdvertismentsViewModel
    {
        public AdvertismentPosition Position { get; set; }
        public string Link { get; set; }
        public string ImageUrl { get; set; }
        public string Alt { get; set; }
    }
}
