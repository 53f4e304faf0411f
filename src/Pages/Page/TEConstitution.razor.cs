/*
 * Publishes the association's constitution text as a static page. The whole body lives in one
 * compile-time string of HTML. The render method first hands the short title to PageTitle, which
 * places it in the document head rather than the body, and then emits the string as a single
 * markup frame. There are no parameters, injected services, lifecycle overrides or changing
 * fields, so output is identical on every render, and the only order that matters is the fixed
 * sequence of frames inside BuildRenderTree.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Web.Pages.Page;

/// <summary>
/// The route template is a literal path with no parameters, so only this one URL maps here. The
/// router compares paths without regard to letter case, so a link with different capitalization
/// still reaches this page, but changing the string breaks links that point at the old path.
/// </summary>
[Route("/TEConstitution")]
public class TEConstitution : ComponentBase
{
    /// <summary>
    /// Because every part is a literal joined with +, the compiler folds them into one constant,
    /// and no string is built at render time. The text goes out through AddMarkupContent and is
    /// parsed as HTML, not escaped, so a literal ampersand must stay written as &amp;amp; as in the
    /// responsibilities list, and a bare &lt; in the prose would open a tag. The typographic quotes
    /// and apostrophes are literal characters, so the source file's encoding must preserve them.
    /// The \r\n breaks, the indentation and the tab inside one table cell only shape the source;
    /// the browser collapses each run into a single space.
    /// </summary>
    private const string PageContent =
        "<content class=\"public-pages\"><h1 class=\"page-title mt-5 mb-5\"><span>\r\n" +
        "            TE Constitution\r\n" +
        "        </span></h1>\r\n" +
        "\r\n" +
        "    <div class=\"container\"><div class=\"card bg-dark\"><div class=\"card-body\"><p>\r\n" +
        "                    STANDARD REVISED STATUTES OF THE SPORTS ASSOCIATIONS Amendment to some Provisions of the Chairman’s Resolution No. 69/2011, Regarding the Executive Regulation of Sports Federations.\r\n" +
        "                </p>\r\n" +
        "                <p>\r\n" +
        "                    UAE TENNIS ASSOCIATION CONSTITUTION EFFECTIVE 2015/2016 SEASON Chairman’s Resolution No. 40/2014\r\n" +
        "                    Concerning the amendments to some provisions of the Chairman’s Resolution No. 69 /2011, Circular No. 117 /2014\r\n" +
        "                </p>\r\n" +
        "                <p>\r\n" +
        "                    To: Olympic Committee, Federations and Associations engaged in youth & sports welfare, Dear Secretary-General, After compliments,\r\n" +
        "                </p>\r\n" +
        "                <p>\r\n" +
        "                    Re: Amendment to some Provisions of the Chairman’s Resolution No. 69/2011 Regarding the Executive Regulation of Sports Federations Execution: Top Urgent\r\n" +
        "                </p></div></div>\r\n" +
        "        <br>\r\n" +
        "        <div class=\"card bg-dark\"><div class=\"card-body\"><p>\r\n" +
        "                    The General Authority of Youth & Sports Welfare, extends sincere greetings to you and would wish to appreciate your dedicated efforts and the ongoing cooperation to realize our common objective of serving the UAE.\r\n" +
        "                </p>\r\n" +
        "                <p>\r\n" +
        "                    With reference to the Chairman’s Resolution No. 40/2014 regarding the amendment of some provisions of the Chairman’s Resolution No. 69/2011, regarding the Executive Regulation of Sports Federations, all concerned authorities are required to implement this resolution in their respective domains and shall come into force as of this date.\r\n" +
        "                </p>\r\n" +
        "                <p>\r\n" +
        "                    Thanks and best wishes,<br>\r\n" +
        "                    Karim Haddad,<br>\r\n" +
        "                    Secretary-Genera\r\n" +
        "                </p></div></div>\r\n" +
        "\r\n" +
        "        <br>\r\n" +
        "        <div class=\"card bg-dark\"><div class=\"card-body\"><p>\r\n" +
        "                    Chairman’s Resolution No. 40/2014\r\n" +
        "                </p>\r\n" +
        "                <p>\r\n" +
        "                    Concerning the amendments to some provisions of the Chairman’s Resolution No. 69 /2011,\r\n" +
        "                </p>\r\n" +
        "                <p>\r\n" +
        "                    Regarding the Executive Regulation of Sports Federations\r\n" +
        "                </p>\r\n" +
        "\r\n" +
        "                <ul><li>Having reviewed the Federal Law No 1/1972 and its amendments as regards the prerogatives of ministries and ministers.</li>\r\n" +
        "                    <li>the Federal Law No 8/1984 and its amendments regarding commercial entities</li>\r\n" +
        "                    <li>the decree issued pursuant to the federal law No. 7/2008 regarding the Authority and operating entities</li>\r\n" +
        "                    <li>the Chairman’s Resolution No. 85/1988 and its amendments regarding the Unified statutes of Sports Federations</li>\r\n" +
        "                    <li>cabinet's resolution No. 19/2001 regarding the Authority’s Organization Chart</li>\r\n" +
        "                    <li>cabinet's resolution No. 106, 107, 103/2010 regarding the formation of the Authority’s Board of Directors</li>\r\n" +
        "                    <li>secretary-general’s resolution No. 23/2009 regarding the formation of the Regulations and Executive Systems Preparation Committee related to the Decree</li>\r\n" +
        "                    <li>the resolution issued by the Authority’s Board of Directors in the meeting No. 4/2010 regarding the approval of the Executive Regulation of Sports Federations</li>\r\n" +
        "                    <li>the Chairman’s ResolutionNo 69/2011 regarding the approval of the amendments introduced to the Executive Regulation of Sports Federations along with the resolution issued by the Authority’s Board of Directors in its meeting No. 3 dated 21/10/2014 regarding the enforcement of the final amendments to the provisions of the Chairman’s Resolution No. 69/2011</li>\r\n" +
        "                    <li>what was presented by the Authority’s Secretary-General, We have decided</li></ul></div></div>\r\n" +
        "\r\n" +
        "        <br>\r\n" +
        "        <div class=\"card bg-dark\"><div class=\"card-body\"><p>\r\n" +
        "                    To endorse this Regulation under name “Executive Regulation of Sports Federations” comprising 60 Articles detailed as follows:\r\n" +
        "                </p>\r\n" +
        "                <p>\r\n" +
        "                    Article (1) <br>\r\n" +
        "                    Definitions <br>\r\n" +
        "                    The following words and phrases, wherever appearing in this Regulation, shall have the meanings shown against each of them, unless the context indicates otherwise:\r\n" +
        "                </p>\r\n" +
        "\r\n" +
        "\r\n" +
        "                <div class=\"table-responsive\"><table class=\"table table-striped table-hover table-dark\"><tbody><tr><th scope=\"row\">Country</th>\r\n" +
        "                                <td>United Arab Emirates (UAE)</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Authority</th>\r\n" +
        "                                <td>Authority</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Board</th>\r\n" +
        "                                <td>The Board of the General Authority for Youth and Sports Welfare</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Chairman</th>\r\n" +
        "                                <td>Chairman of the Board</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Decree</th>\r\n" +
        "                                <td>The decree issued pursuant to a federal law No. 7/2008 regarding the Authority and operating entities.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Regulation</th>\r\n" +
        "                                <td>Regulation</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Entity</th>\r\n" +
        "                                <td>A legal public or private (profit or non-profit) entity engaged in the youth sports and welfare activities in the UAE under the decree.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Operating Entity</th>\r\n" +
        "                                <td>A public entity licensed by the Authority to exercise one game/discipline (or more) or specific activity including sports federations, associations, clubs and athletic association.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Private Entity</th>\r\n" +
        "                                <td>The private entity licensed by the Authority to exercise one game/discipline (or more) or specific activity under the umbrella of the Federation including clubs, private centers, companies and service offices.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Promulgated Entity</th>\r\n" +
        "                                <td>The operating entity that acquires its legal personality after promulgation by the Authority under the decree.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Federation</th>\r\n" +
        "                                <td>The entity promulgated by the Authority to manage one game/discipline or more, or any other specific activity under the provisions of this regulation.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Sports Association</th>\r\n" +
        "                                <td>The entity promulgated by the Authority to manage one game/discipline under the provisions of the relevant regulation</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Athletic Association</th>\r\n" +
        "                                <td>The entity operating under the umbrella of the federation and promulgated by the Authority under the under the provisions of the relevant regulation including athletes' associations, referees, professionals and fans.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Statute</th>\r\n" +
        "                                <td>The internal legislative act required to establish, promulgate and run an entity in from the executive (administrative, financial and technical) aspects, without do not clash with the provisions of the decree, regulation and other legislations applicable in the UAE.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">General Assembly</th>\r\n" +
        "                                <td>The entity with legislative, organizational, procedural reference and legal competency constituted pursuant to the provisions of this regulation made up of by all operating and Affiliate Members.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Member</th>\r\n" +
        "                                <td>The party or ordinary person who is an operating or Affiliate Member in the General Assembly in any of the categories mentioned of this Regulation.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Active Member</th>\r\n" +
        "                                <td>The member entitled to attend the General Assembly and has the right to vote, stand as candidate and cast a ballot</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Affiliate Member</th>\r\n" +
        "                                <td>The member entitled to attend the General Assembly but has no right to vote, stand as a candidate or cast a ballot.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Founding Member</th>\r\n" +
        "                                <td>The Active Member who participates in establishing a sports federation or association</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Office Term</th>\r\n" +
        "                                <td>A term of four years starting within 5 months from the end of a term and finishing within 4 months from the following term.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Representative</th>\r\n" +
        "                                <td>The Emirati citizen commissioned to represent an entity who is a member in the General Assembly.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Board of Directors</th>\r\n" +
        "                                <td>The elected or appointed persons to run the federation during the office term including Emirates Tennis and continental federation members, if any.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Chairman of the Board</th>\r\n" +
        "                                <td>The person elected or appointed to chair the Federation.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Executive Office</th>\r\n" +
        "                                <td>The office formed by the Board of Directors and authorized to consider urgent issues compelling immediate action on behalf of the Board of Directors.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Committee</th>\r\n" +
        "                                <td>Any permanent, temporary or ad hoc committee formed by the Board of Directors from its own members, or by adding a panel of experts and specialists of relevance to carry out specific tasks to help the Board of Directors to perform their duties and realize their objectives.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Cadre</th>\r\n" +
        "                                <td>The human resources including each permanent or temporary employee holding a certain position in the organization chart of the federation for a salary specified by the relevant financial regulation.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Club</th>\r\n" +
        "                                <td>The promulgated body established pursuant to the relevant regulations to exercise a game/games, a discipline / disciplines or specific activity /activities.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Sports Center</th>\r\n" +
        "                                <td>The entity established, approved or promulgated by the Authority to exercise specific activities including youth and sports activities</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">External Federation</th>\r\n" +
        "                                <td>The sports entity responsible for managing and realigning a game, sport or specific activity including the Emirates Tennis, continental, regional, Arabian and GCC federations.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Emirates Tennis Federation</th>\r\n" +
        "                                <td> Tennis Federation\tThe sports entity established to manage and realign a game, sport or specific activity at the Emirates Tennis level.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Emirates Tennis Law</th>\r\n" +
        "                                <td>The legislations issued by the Emirates Tennis Federation governing various technical and administrative aspects of a game/ discipline or specific activity, observed and implemented by the federation.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Olympic Games</th>\r\n" +
        "                                <td>The (Winter or Summer) Olympic Games organized by the International Olympic Committee on a set date once every four years</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Olympic Games Date</th>\r\n" +
        "                                <td>The approved set date for organizing the (Winter or Summer) Olympic Games, whether held or not.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Majority</th>\r\n" +
        "                                <td>The legal reference for issuing legitimate resolutions and approving recommendations by amassing more affirmative votes than negative ones.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Simple Majority</th>\r\n" +
        "                                <td>A majority in which the number of affirmative votes voters exceeds the number of negative voters without specifying a number for affirmative votes. In case of equal votes, the chairman’s vote automatically becomes the official majority.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Absolute Majority</th>\r\n" +
        "                                <td>This requires the votes of half of eligible members + 1 (including absentees) 50%+1, noting that the rounding rule does not apply here.</td></tr>\r\n" +
        "                            <tr><th scope=\"row\">Proportional Majority</th>\r\n" +
        "                                <td>This requires the votes of half of the quorum (without counting absentees) + 1 (including absentees) 50%+1, noting that the rounding rule does not apply here.</td></tr></tbody></table></div></div></div>\r\n" +
        "\r\n" +
        "        <br>\r\n" +
        "        <div class=\"card bg-dark\"><div class=\"card-body\"><p>\r\n" +
        "                    Article (2) <br>\r\n" +
        "                    Federation <br>\r\n" +
        "                    The operating sports entity with a legal personality which is financially and administratively independent after promulgation. In this capacity, it is responsible for managing and realigning a game, sport (or more) or specific activity. It is not allowed to promulgate more than one federation for the same game/discipline or specific activity in the country.\r\n" +
        "                </p></div></div>\r\n" +
        "\r\n" +
        "        <br>\r\n" +
        "        <div class=\"card bg-dark\"><div class=\"card-body\"><p>\r\n" +
        "                    Article (3) <br>\r\n" +
        "                    deration Responsibilities <br>\r\n" +
        "                    The federation shall comply with the following:\r\n" +
        "                </p>\r\n" +
        "                <ol style=\"list-style:lower-alpha\"><li><span>The Authority’s general policy, organizational &amp; executive guidelines, along with resolutions and instructions issued.</span></li>\r\n" +
        "                    <li><span>Legislations and laws along with valid Olympic, international, regional and national codes of relevance.</span></li></ol></div></div>\r\n" +
        "\r\n" +
        "        <br>\r\n" +
        "        <div class=\"card bg-dark\"><div class=\"card-body\"><p>\r\n" +
        "                    Article (5) <br>\r\n" +
        "                    Federation Prerogatives\r\n" +
        "                </p>\r\n" +
        "                <ol style=\"list-style:lower-alpha;\"><li><span>Running, developing and building strong base for the game/discipline or specific activity.</span></li>\r\n" +
        "                    <li><span>Forming national teams of various and categories capable of making achievements.</span></li>\r\n" +
        "                    <li><span>Encouraging and capitalizing on the participation of women in all sports activities.</span></li>\r\n" +
        "                    <li><span>Discovering talented athletes, honing their skills and enhancing their capabilities to make sports achievements.</span></li></ol></div></div>\r\n" +
        "\r\n" +
        "        <br>\r\n" +
        "        <div class=\"card bg-dark\"><div class=\"card-body\"><p>\r\n" +
        "                    Article (6) <br>\r\n" +
        "                    Federation Categories <br>\r\n" +
        "                    Federations are classified as follows:\r\n" +
        "                </p>\r\n" +
        "\r\n" +
        "                <ol><li><span> Olympic Federation: Member in an international federation for an Olympic game.</span></li>\r\n" +
        "                    <li><span> Paralympic Federation: Member in an international federation accredited by the International Olympic Committee for a non-Olympic game</span></li>\r\n" +
        "                    <li><span>Non-Olympic Federation: Member in an international federation unaccredited by the International Olympic Committee.</span></li>\r\n" +
        "                    <li><span> Specific Federation: Member in an international federation accredited by the International Olympic Committee for a specific activity.</span></li>\r\n" +
        "                    <li><span>Popular Federation: The federation in charge of a popular local game/discipline. </span></li></ol></div></div>\r\n" +
        "\r\n" +
        "        <br>\r\n" +
        "        <div class=\"card bg-dark\"><div class=\"card-body\"><p>\r\n" +
        "                    Article (7) <br>\r\n" +
        "                    Federation Promulgation\r\n" +
        "                </p>\r\n" +
        "\r\n" +
        "                <ol style=\"list-style:lower-alpha;\"><li><span> The Authority shall approve the promulgation of a federation as per the following conditions:</span>\r\n" +
        "                        <ol><li><span>Olympic/Paralympic Federation: Providing founders of four clubs as minimum or providing founders of three clubs as minimum + (a sports center or sports association)</span></li>\r\n" +
        "                            <li><span>Non-Olympic Federation: Providing founders of 5 clubs as minimum or four clubs + (a sports center or sports association).</span></li>\r\n" +
        "                            <li><span>Specific Federation: Providing an accredited international or continental entity exercising the same activity.</span></li>\r\n" +
        "                            <li><span> Popular Federation: Providing an entity exercising an activity in a popular game /discipline.</span></li></ol></li>\r\n" +
        "                    <li><span>The Authority may amend, add or exempt some foundation conditions for the public interest.</span></li></ol></div></div></div></content>";

    /// <summary>
    /// Writes the same five frames on every call, on the first render and on any later one. Because
    /// the content never changes, each new set of frames equals the previous set, and the diff
    /// leaves the DOM as it is.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers 0 to 4 are literals so the diff can pair each frame with its
        // counterpart from the previous render by its place in source. They must stay unique and
        // ascending within this method; computing them at run time would defeat that matching.
        builder.OpenComponent<PageTitle>(0);
        // ChildContent takes a RenderFragment, a delegate that PageTitle invokes with its own
        // builder. AddContent encodes the title as text, and nameof makes a renamed parameter a
        // compile error instead of a silently ignored attribute. Sequence 2 belongs to the
        // delegate's frames but is kept distinct from the outer numbers.
        builder.AddAttribute(1, nameof(PageTitle.ChildContent), (RenderFragment)(title => title.AddContent(2, "TE Constitution")));
        // CloseComponent must pair with the OpenComponent above. A component's attributes are
        // accepted only between the two calls, before any child frames, so the ChildContent
        // attribute could not be added after this line.
        builder.CloseComponent();
        // PageTitle sends its output to the head, so in the body this whitespace-only markup is
        // just a text node between nothing visible and the page content, and the browser collapses
        // it.
        builder.AddMarkupContent(3, "\r\n\r\n");
        // The whole constitution goes out as one markup frame, which the framework treats as an
        // opaque block: it does not track the elements inside, so no paragraph or row can be
        // targeted through the render tree. Inside, the layout is a series of card blocks
        // separated by <br>. The definitions table uses th with scope=row so each header cell
        // labels its row. Lists styled lower-alpha show letters, while the nested list inside the
        // promulgation article has no style and falls back to numbers.
        builder.AddMarkupContent(4, PageContent);
    }
}
