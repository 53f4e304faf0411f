/*
 * Navigates to the relative "login" route as soon as it initializes and renders no markup of its
 * own.
 */
using Microsoft.AspNetCore.Components;
using App.Common;
using App.ViewModel;

namespace Web.Components
{
    public class LoginRedirect:ComponentBase
    {
        [Inject]
        private NavigationManager UriHelper { get; set; }
        protected override void OnInitialized()
        {
            this.UriHelper.NavigateTo("login");
        }
    }
}
