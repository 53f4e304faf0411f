/*
 * Contract for institution lookups: the paged, searchable list returns bare data, while the coach,
 * detail and player lookups return the full ApiResult wrapper.
 */
using App.ViewModel.Institution;
using App.ViewModel.User;
using Web.Helper;

namespace Web.Repositories
{
    public interface IInstitutionRepository
    {
        Task<List<InstitutionViewModel>> Get(int page, string q);
        Task<ApiResult<List<CoachViewModel>>> GetCoaches(Guid id);
        Task<ApiResult<InstitutionFullViewModel>> GetById(Guid id);
        Task<ApiResult<List<PlayerViewModel>>> GetPlayers(Guid id);
    }
}
