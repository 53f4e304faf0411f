/*
 * A coach with photo, city and club; ClubId is nullable, and the coach page links to the club by
 * it, as CoachShowsTheCoachAndTheirPlayers checks.
 */
namespace App.ViewModel.User
{
    public class CoachViewModel
    {
        public Guid Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ImageUrl { get; set; }
        public string City { get; set; }
        public Guid? ClubId { get; set; }
        public string Club { get; set; }
    }
}
