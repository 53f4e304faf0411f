/*
 * Kinds of address, with Main as the only defined value.
 */
namespace App.Entities.Common
{
    public enum AddressType
    {
        Main
    }
}
