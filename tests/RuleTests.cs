/*
 * Checks the rules the jobs rest on: how often the rating dialog and ads appear, which cakes are
 * locked, and that taps made out of turn or outside the cake are ignored. Each test scripts the
 * game through Run and then reads object positions and the printed log. Several use Take to see
 * only what was printed since its previous call.
 */
using UnityEngine;
using Xunit;

// The rules and guards that the jobs rest on.
public class RuleTests : GameTest
{
    [Fact]
    public void RateUsDialogSlidesInOnEveryThirdLaunchOnceARun()
    {
        // The dialog stays at the origin on the first and second launches and moves in on the
        // third.
        Run("frames 300");
        AssertAt("RatingDialog", 0f, 0f);
        Launch();
        Run("frames 300");
        AssertAt("RatingDialog", 0f, 0f);
        Launch();
        Run("frames 300");
        AssertAt("RatingDialog", -0.1140528f, 0.607101f);

        // Coming back to the menu in the same run leaves it at the origin, so it is shown at most
        // once a run.
        Run("send Main_menu PlayBtnUp", "frames 2", "send CharacterSelection backbtnUp", "frames 100");
        AssertAt("RatingDialog", 0f, 0f);
    }

    [Fact]
    public void LockedCakesLeadToTheStoreAndBoughtOnesToTheirLevelOnceTheBookIsOpen()
    {
        OpenBook();
        Run("send CharacterSelection ChezChoclateBtn", "send CharacterSelection ChezOrangeBtn", "send CharacterSelection ChezfruiteBtn");
        // Each locked cake leads to level 3, which is reported as not in this game, and the
        // chocolate lock stays shown.
        Assert.Equal(3, Count("level 3 is not in this game"));
        Assert.True(GameObject.Find("Lookchoclate").activeSelf);

        Buy("CHOCLATE_LOCKED", "ORANGE_LOCKED", "FRUIT_LOCKED");
        Run("send CharacterSelection backbtnUp", "frames 2", "send Main_menu PlayBtnUp", "frames 2");
        Assert.False(GameObject.Find("Lookchoclate").activeSelf);
        Assert.False(GameObject.Find("Lookorange").activeSelf);
        Assert.False(GameObject.Find("Lookfruite").activeSelf);
        // Take clears what came before, so the check below sees only these taps: with the book
        // closed, no cake loads a level.
        Take();
        Run("send CharacterSelection ChezCakeStawbary", "send CharacterSelection ChezChoclateBtn", "send CharacterSelection ChezOrangeBtn", "send CharacterSelection ChezfruiteBtn", "frames 40");
        Assert.DoesNotContain("level", Printed);

        foreach ((string cake, int level) in new[] { ("ChezChoclateBtn", 6), ("ChezOrangeBtn", 8), ("ChezfruiteBtn", 7) })
        {
            // Bookpress opens the book, given 40 frames, before a bought cake loads its level.
            // Escape then returns to the selection screen.
            Run("send CharacterSelection Bookpress", "frames 40", "send CharacterSelection " + cake);
            Assert.Contains("level " + level, Take());
            Run("key Escape", "frames 2");
        }
    }

    [Fact]
    public void AdsTakeTurnsOnCakeSelectionAndAtARecipesEnd()
    {
        Run("frames 300");
        // Four visits to cake selection in turn. A null entry means no ad may be printed on that
        // visit.
        foreach (string ad in new[] { null, "UnityAds: show", "Android: displayInterstitial()", null })
        {
            Take();
            Run("send Main_menu PlayBtnUp", "frames 2");
            AssertOnly(ad, "UnityAds: show", "Android: displayInterstitial()");
            Run("send CharacterSelection backbtnUp", "frames 2");
        }

        // A fifth visit (Unity Ads again) opens the strawberry cake; Restart keeps the turn going.
        OpenBookFromMenu();
        Run("send CharacterSelection ChezCakeStawbary", "frames 2");
        // Three ends of the strawberry recipe, each after a Restart: LeadBolt, then no ad, then
        // Chartboost.
        foreach (string ad in new[] { "Android: showLeadBoltInterstitial()", null, "Chartboost: show interstitial Default" })
        {
            Take();
            Run("drag Knife 0 -2 30", "frames 100");
            AssertOnly(ad, "Chartboost: show interstitial Default", "Android: showLeadBoltInterstitial()");
            Run("send StawbaryScene Restart", "frames 2");
        }
    }

    // Of the ads, only the expected one (or none) was printed since the last Take.
    void AssertOnly(string expected, params string[] ads)
    {
        string printed = Take();
        foreach (string ad in ads)
        {
            // Each listed ad must be printed exactly when it is the expected one, so a null
            // expectation allows none of them.
            Assert.Equal(ad == expected, printed.Contains(ad));
        }
    }

    [Fact]
    public void EachRecipeIgnoresAStepTappedBeforeItsTurn()
    {
        Buy("CHOCLATE_LOCKED", "ORANGE_LOCKED", "FRUIT_LOCKED");
        OpenBook();
        // Each recipe is sent a step that is not its first, and the object that step would move
        // must stay at the origin.
        Run("send CharacterSelection ChezCakeStawbary", "frames 2", "drag SpoonCream -1 -2 30");
        AssertAt("SpoonCream", 0f, 0f);

        Run("key Escape", "frames 2", "send CharacterSelection Bookpress", "frames 40", "send CharacterSelection ChezChoclateBtn", "frames 2");
        Run("send ChoclateScene Jugpress", "frames 100");
        AssertAt("ChezBowl", 0f, 0f);

        Run("key Escape", "frames 2", "send CharacterSelection Bookpress", "frames 40", "send CharacterSelection ChezOrangeBtn", "frames 2");
        Run("send OrangeScene oilscene", "frames 100");
        AssertAt("Oil", 0f, 0f);

        Run("key Escape", "frames 2", "send CharacterSelection Bookpress", "frames 40", "send CharacterSelection ChezfruiteBtn", "frames 2");
        Run("send FruiteScene chezbtn", "frames 100");
        AssertAt("PanMixtureChez", 0f, 0f);
    }

    [Fact]
    public void ABiteOnlyAfterEatAndInsideTheCake()
    {
        OpenBook();
        Run(JobTests.StrawberryCut);
        // A tap before eatbtnup makes no bite. After it, taps at x 3 and at y 1.5 fall outside the
        // cake, so they make no bite and play no sound either.
        Run("tap bg 0.5 -1");
        Assert.Empty(Player.FindAll("DepthMask(Clone)"));
        Run("send StawbaryScene eatbtnup", "tap bg 3 -1", "tap bg 0.5 1.5");
        Assert.Empty(Player.FindAll("DepthMask(Clone)"));
        Assert.False(GameObject.Find("EatSound").audio.isPlaying);
    }

    [Fact]
    public void AFailedFacebookPostIsLoggedAsAnError()
    {
        OpenBook();
        Run("send CharacterSelection ChezCakeStawbary", "frames 2", "send ToppingScene CallFBInit", "frames 3");
        Assert.True(FB.IsLoggedIn);
        // Logging out here makes the post fail on the next frame. The error is logged, no success
        // toast follows and the Eat button is shown again.
        FB.Logout();
        Run("frames 1");
        Assert.Contains("Error Response:\nnot logged in", Printed);
        Assert.DoesNotContain("Photo posted successfully", Printed);
        Assert.True(GameObject.Find("EatbtnUp").activeSelf);
    }
}
