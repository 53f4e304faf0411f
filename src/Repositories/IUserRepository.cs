/*
 * Contract for coaches and players: the paged lists return bare data, while the single-coach and
 * coach-player lookups return the ApiResult wrapper with its response.
 */
using App.ViewModel.User;
using Web.Helper;

namespace Web.Repositories
{

    public interface IUserRepository
    {
        Task<List<CoachViewModel>> GetCoaches(int page, string q);
        Task<ApiResult<CoachViewModel>> GetCoach(Guid id);
        Task<List<PlayerViewModel>> GetPlayers(int page, string q);
        Task<PlayerInfoViewModel> GetPlayer(Guid? id);
        Task<ApiResult<List<PlayerViewModel>>> GetCoachPlayers(Guid id);
    }
}
