/*
 * Seven banner slots an advertisment can fill, three of them marked Mobile.
 */
namespace App.Entities.Common
{
    public enum AdvertismentPosition
    {
        BannerCorner1,
        BannerCorner2,
        BannerSideRightMobile,
        BannerSideLeftMobile,
        BannerMiddleMobile,
        BannerSideRight,
        BannerSideLeft
    }
}
