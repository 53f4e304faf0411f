/*
 * Full details of one institution: name, logo, Alpha3, a single Address and EmbedMap, plus the
 * Addresses list, each entry with its own type, title and map.
 */
using App.ViewModel.Address;

namespace App.ViewModel.Institution
{
    public class InstitutionFullViewModel
    {
        public string Name { get; set; }
        public string LogoUrl { get; set; }
        public string Alpha3 { get; set; }
        public string Address { get; set; }
        public string EmbedMap { get; set; }
        public List<AddressViewModel> Addresses { get; set; }
    }
}
