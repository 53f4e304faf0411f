/*
 * Fetches the result list for TournamentId once, after the first render, and stores it in
 * TournamentResultViewModel.
 */
using App.ViewModel.Tournament;

using Microsoft.AspNetCore.Components;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Web.Repositories;

namespace Web.Components
{
    public partial class TournamentResult
    {
        [Inject]
        private ITournamentRepository tournamentRepository { get; set; }

        [Parameter]
        public Guid? TournamentId { get; set; }
        public List<TournamentResultViewModel> TournamentResultViewModel { get; set; }

        /// <summary>
        /// The renderer awaits the returned task, so an exception from GetResult reaches it.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // The null check skips the fetch when a list is already set.
            if (firstRender && TournamentResultViewModel == null)
            {

                TournamentResultViewModel = await tournamentRepository.GetResult(TournamentId);

                // The data arrives after rendering has finished, so without this call the view
                // would keep showing the empty state until something else triggered a render.
                StateHasChanged();
            }
        }
    }
}
