/*
 * One theory renders each static page by its runtime type and checks that the markup holds a title
 * and a piece of content. It asserts right after rendering without waiting, so these pages are
 * expected to show their text on the first render.
 */
using Bunit;

namespace Web.Tests;

public class StaticPagesTests : StubContext
{
    [Theory]
    [InlineData(typeof(Pages.Page.AgeGroup), "جدول الفئات العمرية", "School U8")]
    [InlineData(typeof(Pages.Page.LawNo), "Law NO 7", "Board of Directors of the Authority")]
    [InlineData(typeof(Pages.Page.Structure), "Organization Structure", "/images/pages/structure.png")]
    [InlineData(typeof(Pages.Page.MissionVision), "Our Vision", "Our Mission")]
    [InlineData(typeof(Pages.Page.TeStrategicGoal), "Strategic", "Tennis Promotion among the Community")]
    [InlineData(typeof(Pages.Page.CreationAndHistory), "History", "Our Mission:")]
    [InlineData(typeof(Pages.Page.Achievements), "Achievements", "Tournament Name")]
    [InlineData(typeof(Pages.Page.TEConstitution), "Constitution", "Legislations and laws")]
    [InlineData(typeof(Pages.ShopAndAlotennis), "Shop", "https://courtline.example/shop")]
    [InlineData(typeof(Pages.ClubCoachPlayer.Index), "Club, Coach, Player", "href=\"/Players\"")]
    public void StaticPageRendersItsTitleAndContent(Type page, string title, string content)
    {
        // Render<T> needs a compile-time type, so a render fragment opens the component from the
        // Type argument instead. Sequence number 0 is enough for this single component.
        var cut = Render(builder => { builder.OpenComponent(0, page); builder.CloseComponent(); });

        Assert.Contains(title, cut.Markup);
        Assert.Contains(content, cut.Markup);
    }
}
