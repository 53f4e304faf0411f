/*
 * Loads a coach by the route id after the first render, repaints, then loads that coach's players
 * and repaints again. A failed call or non-success status leaves the matching field null.
 */
using App.ViewModel.User;
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Components;
using Web.Helper;
using Web.Repositories;

namespace Web.Pages.ClubCoachPlayer
{
    public partial class Coach : ComponentBase
    {
        #region Param

        [Parameter] public Guid id { get; set; }

        #endregion


        #region Injectors

        [Inject] private ITournamentRepository tournamentRepository { get; set; }

        [Inject] private IUserRepository userRepository { get; set; }

        #endregion

        #region Properies

        private CoachViewModel coach { get; set; }          

        private List<App.ViewModel.User.PlayerViewModel> players { get; set; }

        #endregion


        #region Function

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Runs only on the first render while coach is unset, so later renders don't refetch.
            if (coach == null && firstRender)
            {
                ApiResult<CoachViewModel> result = await userRepository.GetCoach(id);

                if (result != null && result.StatusCode == App.Common.ApiResultStatusCode.Success)
                {
                    coach = result.Data;
                }

                // Render callbacks don't re-render on their own, so this shows the coach before
                // the players request finishes.
                StateHasChanged();

                await LoadPlayers();
            }
        }

        private async Task LoadPlayers()
        {
            // A failed fetch leaves players null, so any later call of this method retries it.
            if (players == null)
            {
                ApiResult<List<App.ViewModel.User.PlayerViewModel>> result = await userRepository.GetCoachPlayers(id);

                if (result != null && result.StatusCode == App.Common.ApiResultStatusCode.Success)
                {
                    players = result.Data;

                    StateHasChanged();
                }
            }
        }

        #endregion
    }
}
