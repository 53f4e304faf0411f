/*
 * Formats a date as day/month/year text; a null date gives an empty string.
 */
namespace Web.Helper;

public static class DateTimeExtensions
{
    public static string ToShortDateString2(this DateTime date)
    {
        // 1 December 2026 gives 01/12/2026; the / takes the current culture's date separator.
        return date.ToString("dd/MM/yyyy");
    }

    public static string ToShortDateString2(this DateTime? date)
    {
        return date.HasValue ? date.Value.ToShortDateString2() : string.Empty;
    }
}
