/*
 * Base for the repositories: each gets the injected IHttpService, and all of them share one static
 * API root.
 */
using Web.Services;

namespace Web.Helper;

public class BaseRepository
{
    #region Fields
    public IHttpService _http;
    #endregion
    #region Constructors
    public BaseRepository(IHttpService http)
    {
        _http = http;
    }

    #endregion     
    #region Link
    public static string rootApi;
    #endregion
}
