namespace Web.Components;

/// <summary>
/// A list page: the search box sets q and reloads page 1, and "More ..." appends the next page.
/// </summary>
public abstract class PagedListBase<T> : ComponentBase
{
    protected List<T> items;
    protected string q;
    private int page = 1;

    protected abstract Task<List<T>> Load(int page, string q);

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            await Search();
        }
    }

    protected async Task Search()
    {
        page = 1;
        items = await Load(page, q);
        StateHasChanged();
    }

    protected async Task LoadMore()
    {
        page++;
        var more = await Load(page, q);
        if (more is not null)
        {
            items?.AddRange(more);
            StateHasChanged();
        }
    }
}
