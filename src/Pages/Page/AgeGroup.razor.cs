/*
 * Renders a bilingual Arabic/English age-group table at /AgeGroups by building the render tree by
 * hand rather than from markup. BuildRenderTree writes the title, heading and two header rows,
 * then calls AddOpenEndedRow and AddTwoYearRow once per category row. The first header row is
 * static text, and the second lists SeasonCount season years starting at the current calendar
 * year. Each helper reads DateTime.Today on its own and subtracts per-category offsets from each
 * season year to get birth years. Each helper call uses a block of fourteen sequence numbers, from
 * sequence to sequence + 13. For example, the call at 33 covers 33 to 46, so the next markup
 * starts at 47.
 */
#pragma warning disable CA1050 // Declare types in namespaces
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
#pragma warning restore CA1050 // Declare types in namespaces

namespace Web.Pages.Page;

[Route("/AgeGroups")]
#pragma warning disable CA1050 // Declare types in namespaces
public class AgeGroup : ComponentBase
{
    /// <summary>
    /// Added as a valueless attribute to every element built in code, and written literally into
    /// every static markup string, so the two must stay identical.
    /// </summary>
    private const string Scope = "b-8fxqtxw1yl";
    /// <summary>
    /// Sets how many season columns each row gets. The header cells above them span 3 + 2 = 5
    /// columns, which matches this value.
    /// </summary>
    private const int SeasonCount = 5;

    /// <summary>
    /// Each Open call here is matched by a Close call in strict nesting order; a missing or extra
    /// close would corrupt the render tree.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The title text is supplied through a ChildContent fragment, which gets its own builder
        // with its own sequence numbering.
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "The Age Group")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n");

        // This element and the five opened after it (three divs, the responsive wrapper and the
        // table) stay open until the six CloseElement calls at the end.
        builder.OpenElement(4, "content");
        builder.AddAttribute(5, "class", "agegroups");
        builder.AddAttribute(6, Scope);
        builder.AddMarkupContent(7, "<h1 class=\"page-title mt-5 mb-5\" b-8fxqtxw1yl><span b-8fxqtxw1yl>\r\n            جدول الفئات العمرية\r\n        </span>\r\n        <br b-8fxqtxw1yl>\r\n        <br b-8fxqtxw1yl>\r\n        <span b-8fxqtxw1yl>\r\n            The Age Group\r\n        </span></h1>\r\n    ");

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "container-fluid");
        builder.AddAttribute(10, Scope);
        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "row");
        builder.AddAttribute(13, Scope);
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "col-12");
        builder.AddAttribute(16, Scope);
        builder.OpenElement(17, "div");
        builder.AddAttribute(18, "class", "table-responsive rtl");
        builder.AddAttribute(19, Scope);
        builder.OpenElement(20, "table");
        builder.AddAttribute(21, "class", "table  table-dark text-center");
        builder.AddAttribute(22, Scope);

        // First header row: a label cell spanning two rows and two columns, then the season label
        // split into 3 Arabic and 2 English columns.
        builder.AddMarkupContent(23, "<tr b-8fxqtxw1yl><td rowspan=\"2\" colspan=\"2\" b-8fxqtxw1yl><span b-8fxqtxw1yl>\r\n                                    الفئـــــــــــة\r\n                                    <br b-8fxqtxw1yl>\r\n                                    Age Group\r\n                                </span></td>\r\n                            <td colspan=\"3\" b-8fxqtxw1yl><span b-8fxqtxw1yl>\r\n                                    الموسم الرياضي\r\n                                </span></td>\r\n                            <td colspan=\"2\" b-8fxqtxw1yl><span b-8fxqtxw1yl>\r\n                                    Sport Season\r\n                                </span></td></tr>\r\n                        ");

        // Second header row: one cell per season year. With current year Y, the cells read Y, Y+1,
        // …, Y+4.
        builder.OpenElement(24, "tr");
        builder.AddAttribute(25, Scope);
        var currentYear = DateTime.Today.Year;
        // The same sequence numbers repeat on every iteration, because Blazor uses them to
        // identify a position in code, not a loop pass.
        for (var year = currentYear; year < currentYear + SeasonCount; year++)
        {
            builder.OpenElement(26, "td");
            // Only the first column, the current season, gets the "active" class; the others get
            // an empty class value.
            builder.AddAttribute(27, "class", year == currentYear ? "active" : "");
            builder.AddAttribute(28, Scope);
            builder.OpenElement(29, "span");
            builder.AddAttribute(30, Scope);
            builder.AddContent(31, year);
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.AddMarkupContent(32, "\r\n                        ");
        // Open-ended row with offset 8: the column for year Y shows Y−8 followed by "& Above" in
        // both languages.
        AddOpenEndedRow(builder, 33,
            "<td b-8fxqtxw1yl>1</td>\r\n                            ",
            "<td b-8fxqtxw1yl>\r\n                                تحت 8 سنوات\r\n                                <br b-8fxqtxw1yl>\r\n                                School U8\r\n                            </td>",
            8, " فما فوق\r\n                                    <br b-8fxqtxw1yl>\r\n                                    ", " & Above\r\n                                    ");

        builder.AddMarkupContent(47, "\r\n                        ");
        AddOpenEndedRow(builder, 48,
            "<td b-8fxqtxw1yl>2</td>\r\n                            ",
            "<td b-8fxqtxw1yl>\r\n                                تحت 9 سنوات\r\n                                <br b-8fxqtxw1yl>\r\n                                School U9\r\n                            </td>",
            9, " فما فوق\r\n                                    <br b-8fxqtxw1yl>\r\n                                    ", " & Above\r\n                                    ");

        builder.AddMarkupContent(62, "\r\n                        ");
        AddOpenEndedRow(builder, 63,
            "<td b-8fxqtxw1yl>\r\n                                3\r\n                            </td>\r\n                            ",
            "<td b-8fxqtxw1yl>\r\n                                تحت 10 سنوات\r\n                                <br b-8fxqtxw1yl>\r\n                                School U10\r\n                            </td>",
            10, " فما فوق\r\n                                    <br b-8fxqtxw1yl>\r\n                                    ", " & Above\r\n                                    ");

        builder.AddMarkupContent(77, "\r\n\r\n                        ");
        // Two-year row with offsets 10 and 12: the column for year Y shows "Y−10 & Y−9" on top and
        // "Y−12 & Y−11" below.
        AddTwoYearRow(builder, 78,
            "<td b-8fxqtxw1yl>\r\n                                4\r\n                            </td>\r\n                            ",
            "<td b-8fxqtxw1yl>\r\n                                تحت 12 سنة\r\n                                <br b-8fxqtxw1yl>\r\n                                DEVELOPMENT U12\r\n                            </td>",
            10, 12);

        builder.AddMarkupContent(92, "\r\n                        ");
        AddTwoYearRow(builder, 93,
            "<td b-8fxqtxw1yl>\r\n                                5\r\n                            </td>\r\n                            ",
            "<td b-8fxqtxw1yl>\r\n                                تحت 14 سنة\r\n                                <br b-8fxqtxw1yl>\r\n                                DEVELOPMENT U14\r\n                            </td>",
            12, 14);

        builder.AddMarkupContent(107, "\r\n                        ");
        AddTwoYearRow(builder, 108,
            "<td b-8fxqtxw1yl>\r\n                                6\r\n                            </td>\r\n                            ",
            "<td b-8fxqtxw1yl>\r\n                                تحت 16 سنة\r\n                                <br b-8fxqtxw1yl>\r\n                                JUNIOR U16\r\n                            </td>",
            14, 16);

        builder.AddMarkupContent(122, "\r\n\r\n                        ");
        AddTwoYearRow(builder, 123,
            "<td b-8fxqtxw1yl>\r\n                                7\r\n                            </td>\r\n                            ",
            "<td b-8fxqtxw1yl>\r\n                                تحت 18 سنة\r\n                                <br b-8fxqtxw1yl>\r\n                                JUNIOR U18\r\n                            </td>",
            16, 18);

        builder.AddMarkupContent(137, "\r\n                        ");
        // From this row on, the suffix is "& Below" instead of "& Above", with the offset applied
        // the same way. For example, offset 19 gives Y−19.
        AddOpenEndedRow(builder, 138,
            "<td b-8fxqtxw1yl>\r\n                                8\r\n                            </td>\r\n                            ",
            "<td b-8fxqtxw1yl>\r\n                                رجال و السیدات\r\n                                <br b-8fxqtxw1yl>\r\n                                Men’s & Women’s\r\n                            </td>",
            19, " فما تحت\r\n                                    <br b-8fxqtxw1yl>\r\n                                    ", " & Below\r\n                                    ");

        builder.AddMarkupContent(152, "\r\n                        ");
        AddOpenEndedRow(builder, 153,
            "<td b-8fxqtxw1yl>\r\n                                9\r\n                            </td>\r\n                            ",
            "<td b-8fxqtxw1yl>\r\n                                فئة الرواد 35 سنة\r\n                                <br b-8fxqtxw1yl>\r\n                                Veteran’s 35 & Over\r\n                            </td>",
            35, " فما تحت\r\n                                    <br b-8fxqtxw1yl>\r\n                                    ", " & Below\r\n                                    ");

        builder.AddMarkupContent(167, "\r\n                        ");
        AddOpenEndedRow(builder, 168,
            "<td b-8fxqtxw1yl>\r\n                                10\r\n                            </td>\r\n                            ",
            "<td b-8fxqtxw1yl>\r\n                                فئة الرواد 45 سنة\r\n                                <br b-8fxqtxw1yl>\r\n                                Veteran’s 45 & Over\r\n                            </td>",
            45, " فما تحت\r\n                                    <br b-8fxqtxw1yl>\r\n                                    ", " & Below\r\n                                    ");

        // Closes, in order, the table, the four enclosing divs and the content element.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Emits one table row: the number and name cells are inserted as raw markup, followed by
    /// SeasonCount year cells. Each year cell shows the birth year twice: once with the Arabic
    /// suffix and once inside an English span. It uses sequence through sequence + 13, so the
    /// caller's next sequence number must be at least sequence + 14.
    /// </summary>
    private static void AddOpenEndedRow(RenderTreeBuilder builder, int sequence, string numberCell, string nameCell, int ageOffset, string arabicSuffix, string englishSuffix)
    {
        builder.OpenElement(sequence, "tr");
        builder.AddAttribute(sequence + 1, Scope);
        builder.AddMarkupContent(sequence + 2, numberCell);
        builder.AddMarkupContent(sequence + 3, nameCell);
        // The current year is read here again rather than passed in, so every row derives its
        // columns from DateTime.Today independently.
        var currentYear = DateTime.Today.Year;
        for (var year = currentYear; year < currentYear + SeasonCount; year++)
        {
            // The loop mirrors the header loop's bounds so the cells line up under the season
            // years.
            builder.OpenElement(sequence + 4, "td");
            builder.AddAttribute(sequence + 5, "class", year == currentYear ? "active" : "");
            builder.AddAttribute(sequence + 6, Scope);
            // The birth year is the season year minus ageOffset. For example, with offset 35, the
            // cell under year Y shows Y−35.
            builder.AddContent(sequence + 7, year - ageOffset);
            // The suffix strings are raw markup, so any line breaks or tags they contain are
            // rendered as HTML, not as escaped text.
            builder.AddMarkupContent(sequence + 8, arabicSuffix);
            builder.OpenElement(sequence + 9, "span");
            // The English half sits in a span with class "ltr", which contrasts with the "rtl"
            // class on the table's wrapper.
            builder.AddAttribute(sequence + 10, "class", "ltr");
            builder.AddAttribute(sequence + 11, Scope);
            builder.AddContent(sequence + 12, year - ageOffset);
            builder.AddMarkupContent(sequence + 13, englishSuffix);
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();
    }

    /// <summary>
    /// Emits a row whose year cells each show two pairs of adjacent birth years, one pair per line.
    /// It follows the same layout and the same fourteen-slot sequence block as AddOpenEndedRow.
    /// </summary>
    private static void AddTwoYearRow(RenderTreeBuilder builder, int sequence, string numberCell, string nameCell, int firstOffset, int secondOffset)
    {
        builder.OpenElement(sequence, "tr");
        builder.AddAttribute(sequence + 1, Scope);
        builder.AddMarkupContent(sequence + 2, numberCell);
        builder.AddMarkupContent(sequence + 3, nameCell);
        var currentYear = DateTime.Today.Year;
        for (var year = currentYear; year < currentYear + SeasonCount; year++)
        {
            builder.OpenElement(sequence + 4, "td");
            builder.AddAttribute(sequence + 5, "class", year == currentYear ? "active" : "");
            builder.AddAttribute(sequence + 6, Scope);
            // The top line pairs year − firstOffset with the following birth year. For example,
            // with firstOffset 14 under year Y, it reads "Y−14 & Y−13".
            builder.AddContent(sequence + 7, year - firstOffset);
            builder.AddMarkupContent(sequence + 8, " & ");
            builder.AddContent(sequence + 9, year - firstOffset + 1);
            // A line break separates the two pairs inside the same cell.
            builder.AddMarkupContent(sequence + 10, "\r\n                                    <br b-8fxqtxw1yl>\r\n                                    ");
            // The bottom line applies secondOffset the same way. With 16, it reads "Y−16 & Y−15".
            builder.AddContent(sequence + 11, year - secondOffset);
            builder.AddMarkupContent(sequence + 12, " & ");
            builder.AddContent(sequence + 13, year - secondOffset + 1);
            builder.CloseElement();
        }
        builder.CloseElement();
    }
}
#pragma warning restore CA1050 // Declare types in namespaces
