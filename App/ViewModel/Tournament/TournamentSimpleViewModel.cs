/*
 * List entry for a tournament with its category, age group, grade, city and a date range whose two
 * ends are nullable.
 */
namespace App.ViewModel.Tournament
{
    public class TournamentSimpleViewModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string CategoryName { get; set; }
        public string AgeGroup { get; set; }
        public string Grade { get; set; }
        public string City { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
