/*
 * Contract for fetching the list of sponsors, with no parameters.
 */
using App.ViewModel.Sponsor;

namespace Web.Repositories;

public interface ISponsorRepository
{
    Task<List<SponsorViewModel>> Get();
}
