/*
 * List entry for an institution: id, name and logo URL.
 */
namespace App.ViewModel.Institution
{
    public class InstitutionViewModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string LogoUrl { get; set; }
    }
}
