/*
 * Contract for fetching the full list of rules, taking a cancellation token.
 */
using App.ViewModel.Rules;

namespace Web.Repositories
{
    public interface IRulesRepository
    {
        Task<List<RulesViewModel>> Get(CancellationToken cancellationToken);
    }
}
