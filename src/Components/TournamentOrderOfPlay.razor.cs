/*
 * Loads the order of play for one tournament date through the injected repository. After the first
 * render it fetches the first entry of data; loadOOP records the chosen date in selectedDateId,
 * stores the fetched view model in orderOfPlayData and asks Blazor to re-render.
 */
using App.ViewModel.Tournament;

using Microsoft.AspNetCore.Components;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Web.Repositories;

namespace Web.Components
{
    public partial class TournamentOrderOfPlay
    {
        [Inject] ITournamentRepository tournamentRepository { get; set; }

        [Parameter]
        public List<TournamentOrderOfPlayDateViewModel>? data { get; set; }

        [Parameter]
        public Guid? tournamentID { get; set; }

        public TournamentOrderOfPlayViewModel? orderOfPlayData { get; set; }

        Guid? selectedDateId;
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // When data is null or empty nothing is loaded, and orderOfPlayData stays null.
            if (firstRender && data != null && data.Any())
            {
                await loadOOP(data?.FirstOrDefault()?.Id);
            }
        }

        async Task loadOOP(Guid? dateId)
        {
            // A null id is ignored, so the previous selection and data are kept.
            if (dateId != null)
            {
                selectedDateId = dateId.Value;
                orderOfPlayData = await tournamentRepository.GetOrderOfPlay(dateId, tournamentID);
                StateHasChanged();

            }
        }
    }
}
