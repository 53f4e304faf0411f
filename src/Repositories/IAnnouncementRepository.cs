/*
 * Contract for fetching the list of announcements, with a cancellation token.
 */
using App.ViewModel.Advertisments;

namespace Web.Repositories;
public interface IAnnouncementRepository
{
    Task<List<AdvertismentsViewModel>> Get(CancellationToken cancellationToken);
}
