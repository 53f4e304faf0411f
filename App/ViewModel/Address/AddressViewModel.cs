/*
 * One entry of InstitutionFullViewModel.Addresses; AddressType is nullable, so an address may
 * carry no type.
 */
using App.Entities.Common;

namespace App.ViewModel.Address
{
    public class AddressViewModel
    {
        public AddressType? AddressType { get; set; }
        public string Title { get; set; }
        public string AddressText { get; set; }
        public string EmbedMap { get; set; }
    }
}
