/*
 * Base information on one tournament: city and start date, category, age group, grade, surface and
 * prize money, plus phone, club, email, address, website and LocationScript. It has no Id or end
 * date, and PrizeMoney is a string rather than a number.
 */
namespace App.ViewModel.Tournament
{
    public class TournamentViewModel
    {
        public string Name { get; set; }
        public string City { get; set; }
        public DateTime? StartDate { get; set; }
        public string CategoryName { get; set; }
        public string AgeGroupName { get; set; }
        public string Grade { get; set; }
        public string Surface { get; set; }
        public string PrizeMoney { get; set; }
        public string Phone { get; set; }
        public string Club { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string Website { get; set; }
        public string LocationScript { get; set; }
    }
}
