/*
 * Aggregate that exposes the user and tournament repositories as settable properties.
 */
using App.ViewModel.User;
using Web.Helper;

namespace Web.Repositories;

public interface IUOWLB
{
    IUserRepository User { get; set; }
    ITournamentRepository Tournament { get; set; }
}
