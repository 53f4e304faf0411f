/*
 * One sponsor or partner, told apart by SponsorType, with its logo and link.
 */
using App.Common;

namespace App.ViewModel.Sponsor
{
    public class SponsorViewModel
    {
        public GlobalEnums.SponsorType SponsorType { get; set; }
        public string Link { get; set; }
        public string LogoUrl { get; set; }
    }
}
