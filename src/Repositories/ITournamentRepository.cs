/*
 * Contract for tournament data: a filtered, paged list, then per-tournament details such as base
 * info, factsheet, acceptance list, draws, order of play and results, and a player's tournaments.
 * Every method except GetList gives its token a default, so callers going through this interface
 * may omit it. GetList takes no token, and each of its filters is nullable, so any of them can be
 * left unset.
 */
using App.ViewModel.Tournament;

namespace Web.Repositories
{
    public interface ITournamentRepository
    {
        Task<List<UserInTournamentViewModel>> GetAccpetanceList(Guid? id, string drawCategory, CancellationToken cancellationToken = default);
        Task<TournamentViewModel> GetBaseInfo(Guid? id, CancellationToken cancellationToken = default);
        Task<List<TournamentDrawViewModel>> GetDrawsList(Guid? id, CancellationToken cancellationToken = default);
        Task<TournamentFactsheetViewModel> GetFactsheet(Guid? id, CancellationToken cancellationToken = default);
        Task<List<TournamentSimpleViewModel>> GetList(int? page, string searchKey, DateTime? startDate, DateTime? endDate, string city, Guid? ageId, bool? isInternational, bool? isRoadToMado, bool? isEliteCircuit);
        Task<List<TournamentOrderOfPlayDateViewModel>> GetOrderOfPlayDates(Guid? tournamentId, CancellationToken cancellationToken = default);
        Task<TournamentOrderOfPlayViewModel> GetOrderOfPlay(Guid? dateId, Guid? tournamentId, CancellationToken cancellationToken = default);
        Task<List<TournamentResultViewModel>> GetResult(Guid? tournamentId, CancellationToken cancellationToken = default);
        Task<List<PlayerTournament>> GetPlayerTournament(Guid? playerId, string kind, CancellationToken cancellationToken = default);
    }
}
