/*
 * Contract for fetching the age groups that belong to one category.
 */
using App.ViewModel.AgeGroup;

namespace Web.Repositories
{

    public interface IAgeGroupRepository
    {
        Task<List<AgeGroupViewModel>> GetList(Guid categoryId);
    }
}
