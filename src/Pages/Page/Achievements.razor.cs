/*
 * Renders a fixed page of national tennis team achievements, grouped by period, by building the
 * render tree by hand instead of from a Razor template. The static Sections array holds all of the
 * data, and nothing changes it after type initialisation, so every render produces the same
 * output. BuildRenderTree writes the page title, heading and container, then calls BuildSection
 * once per section. BuildSection turns each section into a card holding a numbered table. Each
 * section and each row is wrapped in a render-tree region, so their sequence numbers can restart
 * at zero without clashing with the caller's numbers.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Collections.Generic;

namespace Web.Pages.Page
{
    /// <summary>
    /// Represents the Achievements page.
    /// </summary>
    [Route("/Achievements")]
    public class Achievements : ComponentBase
    {
        /// <summary>
        /// One table row. Tournament and WhenWhere are shown as encoded text, while Result holds a
        /// markup fragment.
        /// </summary>
        private sealed record AchievementRow(string Tournament, string WhenWhere, string Result);

        /// <summary>
        /// One card on the page. Period is placed inside parentheses in the card's heading, and
        /// Rows become that card's table body in list order.
        /// </summary>
        private sealed record AchievementSection(string Period, IReadOnlyList<AchievementRow> Rows);

        /// <summary>
        /// Shared by all instances and built once per type. Array order is display order for the
        /// cards, and each inner array's order is the top-to-bottom row order and sets the numbers
        /// in the first column.
        /// </summary>
        private static readonly AchievementSection[] Sections =
        {
            new AchievementSection("2000 – 2014", new AchievementRow[]
            {
                new("The 13th Teams Championship", "March 2000, Dubai", "· Golden Medal (Doubles) - U18"),
                new("Arab Junior Championship in Tunisia", "July 2000, Tunisia", "· Silver Medal - U14:<br>- Tariq Rowan"),
                new("GCC Championship", "October 2000, Kuwait", "·Silver Medal (Doubles) - U12"),
                new("First GCC Championship - Men", "February 2001, Dubai", "· Silver Medal (Doubles)"),
                new("Communities Championship – Men", "February 2001, Dubai", "·Silver Medal (Doubles)"),
                new("West Asia Championship - U14", "November 2005, Iran", "·Silver Medal (Singles) - U14:<br>-Liam Harper<br>·Bronze Medal (Singles) - U14:<br>-Noah Brenner<br>·Golden Medal (Doubles) - U14:<br>-Liam Harper<br>-Noah Brenner"),
                new("GCC Championship - U12 & U16", "December 2005, Bahrain", "·2nd Place - U16<br>·5th Place - U12"),
                new("The 19th team Championship- U14, U18 & Men", "March 2006, Dubai", "·2nd Place - U14<br>·3rd Place - Men<br>·4th Place - U14"),
                new("Davis Cup Qualification - Men", "April 2006, Jordan", "·1st Place<br>-National Team qualified to the 3rd Round"),
                new("The 8th GCC Championship - U12 & U16", "November 2006, Kuwait", "·1st Place - U16:<br>-Ethan Cole<br>-Liam Harper<br>-Noah Brenner<br>")
            }),
            new AchievementSection("2006 – 2007", new AchievementRow[]
            {
                new("Arab Junior Championship - U12 & U14", "July 2006, Tunisia", "·Bronze Medal (Singles) - U12:<br>-Nora Wells"),
                new("West Asia Junior Championship - U13", "September 2006, Jordan", "·Bronze Medal (Singles) - U12:<br>-Nora Wells"),
                new("GCC 8th Championship - U12 & U16", "November 2006, Kuwait", "·1st Place - U16:<br>-Ethan Cole – Liam Harper – Noah Brenner"),
                new("GCC Cup 2006 - Men", "February 2007, Dubai", "·Silver Medal - 2nd Place:<br>-Owen Price<br>·Semi Final:<br>-Victor Lang"),
                new("Arab Junior Championship - U12 & U14", "July 2007, Tunisia", "·Silver Medal (singles) - U12:<br>-Nora Wells"),
                new("ITF Championship - U18", "July/August 2007, Jordan", "·Golden Medal (singles) - U18:<br>-Ethan Cole<br>·Silver Medal (Doubles) - U18:<br>-Ethan Cole"),
                new("West Asia Junior Championship - U13", "September 2007, Jordan", "·Golden Medal (Doubles) &amp; Silver Medal (Singles) – U13:<br>-Nora Wells"),
                new("ITF Championship - U18", "August 2007, Iran", "·Golden Medal (Doubles) – U18:<br>-Ethan Cole"),
                new("GCC Junior Championship - U12, U16 boys & U14 girls", "November 2007, Dubai", "·1st Place – U16:<br>-Liam Harper, Noah Brenner, Ryan Foster, Mason Grant, Adam Keller<br>·1st Place – U14 girls:<br>-Nora Wells<br>·2nd Place – Doubles:<br>-Nora Wells &amp; Clara Hayes")
            }),
            new AchievementSection("2007 – 2008", new AchievementRow[]
            {
                new("West Asia Junior Championship - U13", "August 2007", "·Silver Medal (Singles):<br>-Nora Wells<br>·Golden Medal (Doubles):<br>-Nora Wells<br>·Qualified to West Asia Championship U14 - Bangladesh 2008:<br>-Nora Wells"),
                new("GCC Championship – U16 Doubles (boys) & U14 Singles (girls)", "November 2007, Dubai", "·Golden Medal for UAE team<br>·Golden Medal:<br>-Nora Wells"),
                new("KIA Open Amateur Championship", "December 2007", "·Qualified to the final round at the Australia Open Championship:<br>-Ethan Cole"),
                new("Abu Dhabi World Youth Championship", "January 2008", "·Won first ITF points and achieved the international classification:<br>-Ryan Foster"),
                new("GCC Championship for Youth", "February 2008, Fujairah", "·Silver Medal:<br>-Ethan Cole<br>·Golden Medal - U18 Doubles:<br>-Ethan Cole<br>-Liam Harper"),
                new("Arab Junior Championship – U12 & U14", "July 2008, Tunisia", "·Bronze Medal – U12 Doubles (first medal achieved within participations)"),
                new("GCC Championship 2008 – U12 & U16", "November 2008, KSA", "·1st Place – U12:<br>-Miles Turner, Felix Shaw, Aaron Reid, Leo Morgan<br>·3rd Place – U16:<br>-Ryan Foster, Adam Keller, Daniel Stone"),
                new("West Asia Championship - U13", "November 2008, Jordan", "·Two Golden Medal (Doubles):<br>-Nora Wells<br>·Two Bronze Medal (Singles):<br>-Nora Wells")
            }),
            new AchievementSection("2009", new AchievementRow[]
            {
                new("West Asia Championship – U16", "February 2009, Qatar", "·Golden Medal (Doubles):<br>-Ryan Foster &amp; Adam Keller<br>·Silver Medal (Singles):<br>-Ryan Foster"),
                new("GCC Championship 2009 – U14, U18 & men", "March 2009, Kuwait", "·2nd Place – men<br>·2nd Place – U18<br>·5th Place – U14<br>·2nd Place – UAE with the GCC Excellence Trophy"),
                new("GCC Cup 2009 – U14 & U18", "May 2009, Bahrain", "·Golden Medal – U14:<br>-Nora Wells<br>·Golden Medal – U18 Doubles:<br>-Liam Harper &amp; Ryan Foster<br>·Bronze Medal – U18 Singles:<br>-Liam Harper &amp; Ryan Foster"),
                new("Arab Junior Championship", "July 2009, Tunisia", "·Bronze Medal – U12 team:<br>-Felix Shaw<br>-Aaron Reid<br>-Max Bennett<br>-Leo Morgan"),
                new("Asian Union Championship for Junior – U14", "July 2009, Jordan", "·Silver Medal – Doubles:<br>-Nora Wells<br>·Silver Medal – U14 Doubles:<br>-Miles Turner"),
                new("Asian Union Championship for Junior – U14 (girls)", "October 2009, Qatar", "·Golden Medal – Doubles:<br>-Nora Wells<br>·Silver Medal – Singles:<br>-Nora Wells")
            }),
            new AchievementSection("2010", new AchievementRow[]
            {
                new("GCC Cup 2010 – U14 & U18", "January2010, Qatar", "·Golden Medal – U18:<br>-Ryan Foster<br>·Golden Medal – U18 (Doubles):<br>-Nora Wells"),
                new("Asian Union Championship for Junior – U14 & U16", "March 2010, Qatar", "·Golden Medal – U14 (Doubles) &amp; Bronze Medal (Singles):<br>-Miles Turner<br>·Silver Medal – U16 (Doubles):<br>-Daniel Stone<br>-Samuel Ward"),
                new("Davis Cup Qualification", "April 2010, Jordan", "National team:<br>-Owen Price<br>-Victor Lang<br>-Ethan Cole<br>-Ryan Foster"),
                new("Arab Tennis Championship – U18", "August 2010, Cairo", "·Silver Medal – U18 (Doubles):<br>-Ryan Foster<br>·Bronze Medal – U18:<br>-Ryan Foster<br>-Miles Turner"),
                new("West Asia Junior Championship", "September 2010, Syria", "·Silver Medal  (Doubles):<br>-Felix Shaw"),
                new("Arab Tennis Championship for Men", "October 2010, Libya", "·Bronze Medal  (Doubles):<br>-Owen Price<br>-Victor Lang")
            }),
            new AchievementSection("2011", new AchievementRow[]
            {
                new("GCC Cup 2011", "February 2011, Qatar", "·Golden Medal – U14 (Doubles):<br>-Felix Shaw<br>-Aaron Reid"),
                new("Arab Junior Tennis Championship", "July 2011, Tunisia", "·Silver Medal – U13 (Doubles):<br>-Leo Morgan"),
                new("West Asia Junior Championship", "October 2011, Oman", "·Silver Medal – U13 (Singles):<br>-Felix Shaw"),
                new("Qatar Asian Championship", "November 2011, Qatar", "·Silver Medal – U14 (Doubles):<br>-Felix Shaw"),
                new("Arab Sports Tournament – 12th Cycle", "December 2011, Qatar", "·Bronze Medal – Men:<br>-Owen Price<br>-Mason Grant")
            }),
            new AchievementSection("2012", new AchievementRow[]
            {
                new("GCC Championship 2012 – U14, U18 & Men", "March 2012, Fujairah", "·Golden Medal – U14:<br>-Felix Shaw<br>-Aaron Reid<br>-Leo Morgan<br>·Silver Medal – Men:<br>-Owen Price<br>-Ethan Cole<br>-Mason Grant<br>·Bronze Medal – U18:<br>-Miles Turner<br>-Daniel Stone<br>-Samuel Ward"),
                new("Davis Cup Qualification", "April 2012, Qatar", "·1st Place and qualified to the 3rd Round:<br>-Owen Price<br>-Ethan Cole<br>-Daniel Stone<br>-Samuel Ward"),
                new("GCC Cup 2012 for Youth and Junior", "May 2012, Bahrain", "·Golden Medal – U14 (Doubles):<br>-Felix Shaw<br>-Aaron Reid"),
                new("Arab Junior Championship", "July 2012, Tunisia", "·Bronze Medal – U14 (Doubles):<br>-Leo Morgan"),
                new("West Asia Junior Championship – U13", "Sep – Oct 2012, Oman", "·Silver Medal – U13:<br>First Championship (Singles) -Leo Morgan<br>·Bronze Medal – U13:<br>2nd Championship (Singles) -Leo Morgan<br>·Bronze Medal – U13 (Doubles):<br>-Leo Morgan<br>-Max Bennett"),
                new("Qatar Asian Junior Championship – U14", "December 2012, Qatar", "·Golden Medal – U14  (Singles):<br>-Felix Shaw<br>·Silver Medal – U14 (Doubles):<br>-Felix Shaw<br>-Aaron Reid<br>·Bronze Medal –  (Singles):<br>-Leo Morgan"),
                new("West Asia Junior Cup – U14", "December 2012, Qatar", "·Golden Medal –  U14:<br>-Felix Shaw<br>-Leo Morgan<br>-Aaron Reid")
            }),
            new AchievementSection("2013", new AchievementRow[]
            {
                new("Asia Junior Championship – U14", "January 2013, Vietnam", "·Bronze Medal – U14 (Singles &amp; Doubles):<br>-Leo Morgan"),
                new("ITF Championship for Youth", "Oct – Nov 2013, Kuwait", "·Bronze Medal – U18 (Doubles):<br>-Felix Shaw"),
                new("Asia Junior Championship – U14", "November 2013, Qatar", "·Silver Medal – U14 (Singles &amp; Doubles):<br>-Leo Morgan")
            }),
            new AchievementSection("2014", new AchievementRow[]
            {
                new("GCC Championship – U12 & U16", "November 2014, Bahrain", "·Golden Medal – U16:<br>-Felix Shaw<br>-Aaron Reid<br>-Leo Morgan")
            })
        };

        /// <summary>
        /// Sequence numbers here are constant literals, one per call site. The diff matches frames
        /// by these numbers between renders, so they must stay fixed and not be computed at run
        /// time.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            // The title text comes from a nested fragment with its own builder, so sequence 2
            // belongs to that fragment's scope and not to the page's.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Achievements")));
            builder.CloseComponent();

            // Every later element on the page is nested inside this wrapper until the matching
            // close at the end of the method.
            builder.OpenElement(3, "content");
            builder.AddAttribute(4, "class", "public-pages");

            builder.OpenElement(5, "h1");
            builder.AddAttribute(6, "class", "page-title mt-5 mb-5");
            builder.OpenElement(7, "span");
            builder.AddContent(8, "Achievements");
            builder.CloseElement();
            builder.CloseElement();

            // Container that holds every section card in order.
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "container");
            // Each pass emits one section card. With no sections, the container is rendered empty.
            foreach (var section in Sections)
            {
                // The region gives BuildSection a fresh sequence scope. Without it, BuildSection's
                // numbers 0 to 13 would overlap this method's numbers 0 to 12, and the diff could
                // pair unrelated frames. Every iteration reuses the same number, 11, which is
                // allowed because each region is a separate subtree compared by position.
                builder.OpenRegion(11);
                BuildSection(builder, section);
                builder.CloseRegion();
            }
            builder.CloseElement();

            // Inserted as a markup frame, so the tag is emitted as an element and not shown as
            // text. It adds a break after the container, inside the wrapper.
            builder.AddMarkupContent(12, "<br>");
            // Closes the wrapper opened at sequence 3.
            builder.CloseElement();
        }

        /// <summary>
        /// Emits one section as a dark card with a heading and a responsive table. The caller must
        /// already have opened a region, since the numbering here starts again at 0. Every element
        /// opened here is closed before it returns, so the caller's open/close pairing stays
        /// balanced.
        /// </summary>
        private static void BuildSection(RenderTreeBuilder builder, AchievementSection section)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card bg-dark");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "card-body");

            builder.OpenElement(4, "p");
            // For a Period value P, this yields "UAE National Tennis Team Top Achievements during
            // (P)". It goes through AddContent, so the text is encoded.
            builder.AddContent(5, $"UAE National Tennis Team Top Achievements during ({section.Period})");
            builder.CloseElement();

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "table-responsive");
            builder.OpenElement(8, "table");
            builder.AddAttribute(9, "class", "table table-striped table-hover table-dark");
            // The header never changes, so it is written as a single static markup frame. Its
            // "&amp;" is decoded and displays as "&".
            builder.AddMarkupContent(10, "<thead><tr><th scope=\"col\">#</th><th scope=\"col\">Tournament Name</th><th scope=\"col\">When &amp; Where</th><th scope=\"col\">Result</th></tr></thead>");

            builder.OpenElement(11, "tbody");
            // A section with no rows still renders its card, heading and header row, with an empty
            // body.
            for (var index = 0; index < section.Rows.Count; index++)
            {
                var row = section.Rows[index];
                // Like the outer loop, each row gets its own region, so the row's numbers 0 to 9
                // can repeat on every pass while number 12 marks the row's position in the body.
                builder.OpenRegion(12);
                builder.OpenElement(0, "tr");

                builder.OpenElement(1, "th");
                builder.AddAttribute(2, "scope", "row");
                // Numbering is 1-based and restarts in each section because index is local to this
                // call. The first row shows "1", and for a nine-row section the last shows "9".
                builder.AddContent(3, (index + 1).ToString());
                builder.CloseElement();

                builder.OpenElement(4, "td");
                // Text-encoded, so a plain "&" in a tournament name appears as written.
                builder.AddContent(5, row.Tournament);
                builder.CloseElement();

                builder.OpenElement(6, "td");
                // Also text-encoded, like the tournament name.
                builder.AddContent(7, row.WhenWhere);
                builder.CloseElement();

                builder.OpenElement(8, "td");
                // Result is inserted as raw markup, so its "<br>" tags break lines and entities
                // such as "&amp;" are decoded. Tournament and WhenWhere go through AddContent and
                // are text-encoded, so they must hold a plain "&"; writing "&amp;" there would
                // show it literally.
                builder.AddMarkupContent(9, row.Result);
                builder.CloseElement();

                // Closes the row. Every open inside the row is matched before the region ends.
                builder.CloseElement();
                // Ends the row's region. It must come after the row's last close, or the frames
                // would fall outside the region.
                builder.CloseRegion();
            }
            // Closes the body opened at sequence 11.
            builder.CloseElement();

            // Closes the table opened at sequence 8.
            builder.CloseElement();
            // Closes the responsive wrapper opened at sequence 6.
            builder.CloseElement();
            // Closes the card body opened at sequence 2.
            builder.CloseElement();
            // Closes the card opened at sequence 0. After this, all six elements opened in this
            // method are balanced.
            builder.CloseElement();

            // Emitted after the card but still inside the caller's region, so it separates each
            // card from the next. The last card is also followed by one.
            builder.AddMarkupContent(13, "<br>");
        }
    }
}
