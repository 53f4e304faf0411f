/*
 * Id and display name of one category.
 */
namespace App.ViewModel.Category
{
    public class CategoryViewModel
    {
        public Guid Id { get; set; }
        public string CategoryName { get; set; }
    }
}
