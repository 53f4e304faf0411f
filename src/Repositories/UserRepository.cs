/*
 * Queries the Users endpoints under rootApi. The list and player lookups unwrap ApiResult to its
 * Data and return null when the result or its Data is null. GetCoach and GetCoachPlayers return
 * the whole ApiResult, so callers can also inspect the HTTP response.
 */
using App.ViewModel.User;
using Web.Helper;
using Web.Services;

namespace Web.Repositories
{

    public class UserRepository : BaseRepository, IUserRepository
    {
        public UserRepository(IHttpService http) : base(http)
        {
        }

        public async Task<List<CoachViewModel>> GetCoaches(int page, string q)
        {
            // page and q go into the query as given; a null q sends q= with no value.
            var list = await _http.Get<List<CoachViewModel>>($"{rootApi}/v1/Users/GetCoaches?page={page}&q={q}");
            if (list == null)
                return null;
            if (list.Data != null)
                return list.Data;
            return null;
        }

        /// <summary>
        /// Returns the wrapper unchanged, leaving any handling of null or failure to the caller.
        /// </summary>
        public async Task<ApiResult<CoachViewModel>> GetCoach(Guid id)
        {
            return await _http.Get<CoachViewModel>($"{rootApi}/v1/Users/GetCoach?id={id}");
        }

        public async Task<List<PlayerViewModel>> GetPlayers(int page, string q)
        {
            var list = await _http.Get<List<PlayerViewModel>>($"{rootApi}/v1/Users/GetPlayers?page={page}&q={q}");
            if (list == null)
                return null;
            if (list.Data != null)
                return list.Data;
            return null;
        }

        /// <summary>
        /// A null id is sent as an empty id parameter.
        /// </summary>
        public async Task<PlayerInfoViewModel> GetPlayer(Guid? id)
        {
            var player = await _http.Get<PlayerInfoViewModel>($"{rootApi}/v1/Users/GetPlayer/?id={id}");
            if (player == null)
                return null;
            if (player.Data != null)
                return player.Data;
            return null;
        }

        public async Task<ApiResult<List<PlayerViewModel>>> GetCoachPlayers(Guid id)
        {
            return await _http.Get<List<PlayerViewModel>>($"{rootApi}/v1/Users/GetCoachPlayers/?id={id}");
        }
    }
}
