using App.ViewModel.Tournament;

using Microsoft.AspNetCore.Components;

using System;
using System.Collections.Generic;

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
        /// This is async void, so the caller does not wait for it and an exception from GetResult
        /// is not returned to the renderer.
        /// </summary>
        protected override async void OnAfterRender(bool firstRender)
        {
            // The null check stops a second fetch if a later first render happens while data is
            // already held.
            if (firstRender && TournamentResultViewModel == null)
            {

                TournamentResultViewModel = await tournamentRepository.GetResult(TournamentId);

                StateHasChanged();
            }
        }
    }
}
