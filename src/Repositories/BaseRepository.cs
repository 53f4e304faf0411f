/*
 * Base for the repositories; it keeps the injected HTTP service and exposes the API root from
 * Helper.BaseRepository.
 */
using Web.Services;

namespace Web.Repositories
{
    public class BaseRepository
    {
        protected IHttpService _http;
        protected static string rootApi => Helper.BaseRepository.rootApi;

        public BaseRepository(IHttpService http)
        {
            _http = http;
        }
    }
}
