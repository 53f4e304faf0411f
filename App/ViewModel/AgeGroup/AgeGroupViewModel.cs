/*
 * Id and display name of one age group.
 */
namespace App.ViewModel.AgeGroup
{
    public class AgeGroupViewModel
    {
        public Guid Id { get; set; }
        public string AgeName { get; set; }
    }
}
