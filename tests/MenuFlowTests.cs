using UnityEngine.UI;
using Xunit;

public class MenuFlowTests
{
    [Fact]
    public void IntroGoesThroughLoadingToTheMenuAfterThreeSeconds()
    {
        var output = Play.Start("Intro", "wait 2.9");
        Assert.Equal("Intro", Play.Scene);
        Play.Run("wait 0.3");
        Assert.Equal("Menu", Play.Scene);
        Assert.Equal("Click on a helping hand.", Play.Part<Text>("Canvas/panelTips/chooseTXT").text);
        Assert.DoesNotContain("Exception", output);
    }
}
