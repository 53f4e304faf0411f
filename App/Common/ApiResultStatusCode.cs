/*
 * Status codes for API results; Success is the only value defined.
 */
namespace App.Common
{
    public enum ApiResultStatusCode
    {
        Success
    }
}
