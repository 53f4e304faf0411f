/*
 * Reads tournament data from the Tournament endpoints under rootApi. Every method puts its
 * arguments into a query URL, awaits IHttpService.Get and unwraps the result, returning null when
 * the result or its Data is null and Data otherwise. A nullable argument left null becomes an
 * empty query value. The token parameters have no defaults here, so they are optional only when a
 * method is called through ITournamentRepository.
 */
using App.ViewModel.Tournament;
using Web.Helper;
using Web.Services;

namespace Web.Repositories;

public class TournamentRepository : BaseRepository, ITournamentRepository
{
    public TournamentRepository(IHttpService http) : base(http)
    {
    }

    /// <summary>
    /// Every filter is optional. A null int?, Guid? or bool? is written as an empty value, and a
    /// bool? that is set appears as True or False.
    /// </summary>
    public async Task<List<TournamentSimpleViewModel>> GetList(int? page, string searchKey, DateTime? startDate, DateTime? endDate, string city, Guid? ageId, bool? isInternational, bool? isRoadToMado, bool? isEliteCircuit)
    {
        // Dates go out as year-month-day with no zero padding, so month 3 and day 5 end in -3-5. A
        // null date sends an empty startDate.
        var startDateString = startDate == null ? string.Empty : $"{startDate.Value.Year}-{startDate.Value.Month}-{startDate.Value.Day}";
        var endDateString = endDate == null ? string.Empty : $"{endDate.Value.Year}-{endDate.Value.Month}-{endDate.Value.Day}";
        // searchKey and city are placed in the query as given, and a null string gives an empty
        // value.
        var list = await _http.Get<List<TournamentSimpleViewModel>>($"{rootApi}/v1/Tournament/GetList?page={page}&searchKey={searchKey}&startDate={startDateString}&endDate={endDateString}&city={city}&ageId={ageId}&isInternational={isInternational}&isRoadToMado={isRoadToMado}&isEliteCircuit={isEliteCircuit}");
        if (list == null)
            return null;
        if (list.Data != null)
            return list.Data;
        return null;
    }

    /// <summary>
    /// Fetches one tournament's base info; a null id sends id= with no value.
    /// </summary>
    public async Task<TournamentViewModel> GetBaseInfo(Guid? id, CancellationToken cancellationToken)
    {
        var baseInfo = await _http.Get<TournamentViewModel>($"{rootApi}/v1/Tournament/GetBaseInfo?id={id}");
        if (baseInfo == null)
            return null;
        if (baseInfo.Data != null)
            return baseInfo.Data;
        return null;
    }

    public async Task<TournamentFactsheetViewModel> GetFactsheet(Guid? id, CancellationToken cancellationToken)
    {
        var factsheet = await _http.Get<TournamentFactsheetViewModel>($"{rootApi}/v1/Tournament/GetFactsheet?id={id}");
        if (factsheet == null)
            return null;
        if (factsheet.Data != null)
            return factsheet.Data;
        return null;
    }

    /// <summary>
    /// drawCategory narrows the acceptance list; this method calls the GetAcceptanceList endpoint.
    /// </summary>
    public async Task<List<UserInTournamentViewModel>> GetAccpetanceList(Guid? id, string drawCategory, CancellationToken cancellationToken)
    {
        var list = await _http.Get<List<UserInTournamentViewModel>>($"{rootApi}/v1/Tournament/GetAcceptanceList?id={id}&drawCategory={drawCategory}");
        if (list == null)
            return null;
        if (list.Data != null)
            return list.Data;
        return null;
    }



    /// <summary>
    /// Draws come from the GetDraws endpoint, keyed by tournament id.
    /// </summary>
    public async Task<List<TournamentDrawViewModel>> GetDrawsList(Guid? id, CancellationToken cancellationToken)
    {
        var list = await _http.Get<List<TournamentDrawViewModel>>($"{rootApi}/v1/Tournament/GetDraws?id={id}");
        if (list == null)
            return null;
        if (list.Data != null)
            return list.Data;
        return null;
    }

    public async Task<List<TournamentOrderOfPlayDateViewModel>> GetOrderOfPlayDates(Guid? tournamentId, CancellationToken cancellationToken)
    {
        var list = await _http.Get<List<TournamentOrderOfPlayDateViewModel>>($"{rootApi}/v1/Tournament/GetOrderOfPlayDates?tournamentId={tournamentId}");
        if (list == null)
            return null;
        if (list.Data != null)
            return list.Data;
        return null;
    }

    /// <summary>
    /// Needs both a day id and a tournament id; either one left null is sent as an empty parameter.
    /// </summary>
    public async Task<TournamentOrderOfPlayViewModel> GetOrderOfPlay(Guid? dateId, Guid? tournamentId, CancellationToken cancellationToken)
    {
        var orderOfPlay = await _http.Get<TournamentOrderOfPlayViewModel>($"{rootApi}/v1/Tournament/GetOrderOfPlay?dateId={dateId}&tournamentId={tournamentId}");
        if (orderOfPlay == null)
            return null;
        if (orderOfPlay.Data != null)
            return orderOfPlay.Data;
        return null;
    }

    public async Task<List<TournamentResultViewModel>> GetResult(Guid? tournamentId, CancellationToken cancellationToken)
    {
        // Results for one tournament use the same unwrap, so a missing result and a null Data both
        // give null.
        var result = await _http.Get<List<TournamentResultViewModel>>($"{rootApi}/v1/Tournament/GetResult?tournamentId={tournamentId}");
        if (result == null)
            return null;
        if (result.Data != null)
            return result.Data;
        return null;
    }

    /// <summary>
    /// Lists a player's tournaments, narrowed by kind, from the GetPlayerTournaments endpoint.
    /// </summary>
    public async Task<List<PlayerTournament>> GetPlayerTournament(Guid? playerId, string kind, CancellationToken cancellationToken)
    {
        var result = await _http.Get<List<PlayerTournament>>($"{rootApi}/v1/Tournament/GetPlayerTournaments?playerId={playerId}&kind={kind}");
        if (result == null)
            return null;
        if (result.Data != null)
            return result.Data;
        return null;
    }
}
