namespace Web.Pages.Page;

public partial class LawNo
{
}
