/*
 * A player in lists: id, name, photo, club, country name and ISO31661Alpha2.
 */
namespace App.ViewModel.User
{
    public class PlayerViewModel
    {
        public Guid Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ImageUrl { get; set; }
        public string Club { get; set; }
        public string ISO31661Alpha2 { get; set; }
        public string Country { get; set; }
    }
}
