/*
 * Loads six top-ranking lists for a Blazor page after its first render, each fetched from the
 * injected ranking repository by a fixed Guid, then re-renders so the markup can show them. The
 * fetches run one after another, each awaited before the next starts.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.ViewModel;
using Microsoft.AspNetCore.Components;
using Web.Repositories;

namespace Web.Pages.Tournament;

public partial class Index : ComponentBase
{

    [Inject]
    private IRankingRepository rankingRepository { get; set; }

    /// <summary>
    /// These lists stay null during the first render and until the fetches below finish, so
    /// anything reading them must allow for null.
    /// </summary>
    private List<App.ViewModel.Ranking.TopRankingItemViewModel> menTopRankings;
    private List<App.ViewModel.Ranking.TopRankingItemViewModel> womenTopRankings;
    private List<App.ViewModel.Ranking.TopRankingItemViewModel> boy18TopRankings;
    private List<App.ViewModel.Ranking.TopRankingItemViewModel> girl18TopRankings;
    private List<App.ViewModel.Ranking.TopRankingItemViewModel> senior35TopRankings;
    private List<App.ViewModel.Ranking.TopRankingItemViewModel> senior45TopRankings;

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Later renders skip the load, so the StateHasChanged call below cannot start another
        // round of fetches.
        if (firstRender)
        {
            menTopRankings = await rankingRepository.GetTopRanking(Guid.Parse("d832173d-56f6-4840-b910-a37cc8aa9bca"));
            womenTopRankings = await rankingRepository.GetTopRanking(Guid.Parse("d1ed8596-d4af-4daa-96ee-8c0b9a41326a"));
            boy18TopRankings = await rankingRepository.GetTopRanking(Guid.Parse("678868FB-D9FB-4A1B-BD0B-5A422EF61542"));
            girl18TopRankings = await rankingRepository.GetTopRanking(Guid.Parse("17FF00F5-AAAA-410C-94D9-472FDDE7C02A"));
            senior35TopRankings = await rankingRepository.GetTopRanking(Guid.Parse("2F0E26BB-22E7-49C9-9375-8CEF17F88276"));
            senior45TopRankings = await rankingRepository.GetTopRanking(Guid.Parse("705B359E-5017-4502-AA8A-03F52D964EE1"));
            // Setting fields in OnAfterRenderAsync does not re-render on its own; this call does,
            // and that render passes firstRender as false.
            StateHasChanged();
        }
    }
}
