/*
 * Nests shared enums; SponsorType has two values, Sponsor and Partner.
 */
namespace App.Common
{
    public static class GlobalEnums
    {
        public enum SponsorType
        {
            Sponsor,
            Partner
        }
    }
}
