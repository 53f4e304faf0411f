/*
 * Shows a paged tournament list that is filtered by query-string dates and an international flag,
 * and by in-page choices of a road flag, city, category, age group and search key. On first render
 * it loads the tournaments, then the categories, then the age groups for any preselected category.
 * Changing a filter calls loadTournament, which resets to page 1 and replaces the list, while
 * LoadMoreTournaments fetches the next page and appends it. Every query builds the same arguments,
 * turning the sentinel age group id into the first loaded age group's id plus an elite flag.
 */
using Microsoft.AspNetCore.Components;
using App.ViewModel.AgeGroup;
using App.ViewModel.Category;
using App.ViewModel.Tournament;
using Web.Repositories;

namespace Web.Pages.Tournament
{
    public partial class Tournaments : ComponentBase
    {
        /// <summary>
        /// Current page of the list. loadTournament resets it to 1 and LoadMoreTournaments raises
        /// it before each fetch, so the third "load more" asks for page 4 after a reset.
        /// </summary>
        private int page = 1;

        [Inject]
        private IAgeGroupRepository ageGroupRepository { get; set; } = default!;
        [Inject]
        private ICategoryRepository categoryRepository { get; set; } = default!;
        [Inject]
        private ITournamentRepository tournamentRepository { get; set; } = default!;

        [Parameter]
        [SupplyParameterFromQuery(Name = "startDate")]
        public DateTime? startDate { get; set; }

        [Parameter]
        [SupplyParameterFromQuery(Name = "endDate")]
        public DateTime? endDate { get; set; }

        [Parameter]
        [SupplyParameterFromQuery(Name = "IsInternational")]
        public bool isInternational { get; set; } = default!;

        private string formattedStartDate;
        private string formattedEndDate;

        private bool _isRoadToMado { get; set; }

        /// <summary>
        /// The setter starts a reload without awaiting it, so flipping this flag twice quickly can
        /// leave two queries running at once.
        /// </summary>
        private bool isRoadToMado
        {
            get => _isRoadToMado;
            set
            {
                _isRoadToMado = value;
                loadTournament();
            }
        }

        private string city { get; set; }
        private Guid? ageGroupId { get; set; }
        private Guid? categoryId { get; set; }
        /// <summary>
        /// Reloads age groups only when the id actually changes, so setting the same category again
        /// keeps the current age group choice.
        /// </summary>
        private Guid? CategoryId
        {
            get => categoryId;
            set
            {
                if (categoryId != value)
                {
                    categoryId = value;
                    loadAgeGroup();
                }
            }
        }
        private string searchKey { get; set; }

        private List<TournamentSimpleViewModel> tournaments;
        private List<CategoryViewModel>? categories;
        private List<AgeGroupViewModel>? ageGroups;




        /// <summary>
        /// Formats each date as yyyy-MM-dd, for example 2024-03-05. A null date leaves the earlier
        /// formatted text unchanged.
        /// </summary>
        private void UpdateFormattedDate()
        {
            if (startDate.HasValue)
            {
                formattedStartDate = startDate.Value.ToString("yyyy-MM-dd");
            }

            if (endDate.HasValue)
            {
                formattedEndDate = endDate.Value.ToString("yyyy-MM-dd");
            }

        }


        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // The sentinel Guid is a synthetic "Elite Circuit" option added after "Pro
                // Circuit" in the age group list; it is not a real id, so the query sends the
                // first loaded age group's id plus the isEliteCircuit flag instead.
                bool isEliteCircuit = false;
                Guid? queryAgeGroupId = ageGroupId;
                if (ageGroupId == Guid.Parse("11111111-1111-1111-1111-111111111111"))
                {
                    isEliteCircuit = true;
                    queryAgeGroupId = ageGroups.FirstOrDefault()?.Id;
                }

                // The list is fetched before the age groups, so this query uses the age group id
                // as it was before the first age group of the preselected category is picked
                // below.
                tournaments = await tournamentRepository.GetList(page, searchKey, startDate, endDate, city, queryAgeGroupId, isInternational, isRoadToMado, isEliteCircuit);
                // Renders the tournaments before the category and age group requests finish.
                StateHasChanged();
                categories = await categoryRepository.GetList("All");

                if (categoryId != null)
                {
                    ageGroups = await ageGroupRepository.GetList(categoryId.Value);
                    ageGroupId = ageGroups.FirstOrDefault()?.Id;
                }

                StateHasChanged();
            }
        }

        /// <summary>
        /// Counter of started reloads. Each reload keeps the number it took so that stale answers
        /// can be spotted.
        /// </summary>
        private int loads;

        private async Task loadTournament()
        {
            page = 1;
            int load = ++loads;
            bool isEliteCircuit = false;
            Guid? queryAgeGroupId = ageGroupId;
            if (ageGroupId == Guid.Parse("11111111-1111-1111-1111-111111111111"))
            {
                isEliteCircuit = true;
                queryAgeGroupId = ageGroups.FirstOrDefault()?.Id;
            }
            var list = await tournamentRepository.GetList(page, searchKey, startDate, endDate, city, queryAgeGroupId, isInternational, isRoadToMado, isEliteCircuit);
            // Reloads are not awaited by every caller, so a later one may already have answered;
            // only the latest reload's answer is kept.
            if (load != loads)
            {
                return;
            }
            tournaments = list;
            StateHasChanged();
        }

        private async Task LoadMoreTournaments()
        {
            page++;
            bool isEliteCircuit = false;
            Guid? queryAgeGroupId = ageGroupId;
            if (ageGroupId == Guid.Parse("11111111-1111-1111-1111-111111111111"))
            {
                isEliteCircuit = true;
                queryAgeGroupId = ageGroups.FirstOrDefault()?.Id;
            }
            List<TournamentSimpleViewModel> moreTournaments = await tournamentRepository.GetList(page, searchKey, startDate, endDate, city, queryAgeGroupId, isInternational, isRoadToMado, isEliteCircuit);
            // Appends only when tournaments already exists. A null page is skipped, and this path
            // does not check the reload counter.
            if (moreTournaments is not null)
            {
                tournaments?.AddRange(moreTournaments);
                StateHasChanged();
            }


        }

        private async Task loadAgeGroup()
        {
            // Selecting a category with age groups [A, B] sets ageGroupId to A's id. An empty list
            // leaves it null.
            if (categoryId is not null && categoryId != Guid.Empty)
            {
                ageGroups = await ageGroupRepository.GetList(categoryId.Value);
                ageGroupId = ageGroups.FirstOrDefault()?.Id;
            }
            else if (categoryId == Guid.Empty)
            {
                ageGroups?.Clear();
                ageGroupId = null;
            }
            StateHasChanged();
        }

        /// <summary>
        /// Limits the list to tournaments on today's date and returns the reload task so the caller
        /// can await it.
        /// </summary>
        private Task setCurrentTournaments()
        {
            startDate = DateTime.Today;
            endDate = DateTime.Today;
            return loadTournament();
        }

        /// <summary>
        /// Sets an open end so the list starts today with no upper bound.
        /// </summary>
        private Task setFutureTournaments()
        {
            startDate = DateTime.Today;
            endDate = null;
            return loadTournament();
        }

        /// <summary>
        /// Clearing both dates removes every date filter from the query.
        /// </summary>
        private Task setAllTournaments()
        {
            startDate = null;
            endDate = null;
            return loadTournament();
        }


    }
}
