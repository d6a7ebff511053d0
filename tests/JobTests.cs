/*
 * Drives the game through each player-facing job with scripted input and checks what it leaves
 * behind in scene objects, audio, player prefs and the printed log. Run takes command strings, and
 * the recipe arrays below are lists of them: "frames N" advances N frames, "send" names a scene
 * and a message, "drag" and "tap" act on a named object at given coordinates, and "key" presses a
 * key. Assertions then read Printed and Count for log lines and AssertAt or Position for where
 * objects ended up, so the order of commands and their frame counts decide the state each check
 * sees.
 */
using System.IO;
using UnityEngine;
using Xunit;

// One test for each job of shared/GAME.md.
public class JobTests : GameTest
{
    // Each recipe from its level's start to the finished cake, as the player plays it.
    public static readonly string[] Strawberry =
    {
        "drag Pressingtool 0 -2 20", "drag Pressingtool 0 -2.9 200", "frames 100",
        "drag Spoon -1 -2.2 60", "drag Spoon -0.5 -1.6 30", "frames 200",
        "send StawbaryScene Cookiespan", "frames 400",
        "send StawbaryScene Egg1Btnup", "send StawbaryScene Egg2Btnup", "send StawbaryScene Egg3Btnup", "frames 60",
        "drag SpoonCream -1 -2 30", "drag SpoonCream 0.5 -2.9 250", "frames 300",
        "send StawbaryScene Cookiespan", "frames 400",
        "drag Knife 0 -2 30", "frames 200",
    };

    /// <summary>
    /// As in every recipe array, the frames between steps give each step time to finish. RuleTests
    /// shows that a step sent before its turn leaves its object where it was, so shortening these
    /// counts can leave a recipe short of its marker.
    /// </summary>
    public static readonly string[] Chocolate =
    {
        "send ChoclateScene stoveBtnpress", "frames 200", "send ChoclateScene Jugpress", "frames 150",
        "drag Spoon 0.5 0.3 30", "drag Spoon -0.5 0.1 100", "frames 150",
        "send ChoclateScene choclatebtnUp", "frames 300", "send ChoclateScene Jugpress", "frames 150",
        "drag Spoon 0.5 0.3 30", "drag Spoon -0.5 0.1 250", "frames 100",
        "send ChoclateScene Biscutpackup", "frames 400", "send ChoclateScene OnbtnUp", "frames 30",
        "send ChoclateScene OfbtnUp", "frames 60", "send ChoclateScene ChezBtnup", "send ChoclateScene ChoclateBtn", "frames 300",
        "send ChoclateScene Egg1Btnup", "send ChoclateScene Egg2Btnup", "send ChoclateScene Egg3Btnup", "frames 60",
        "drag spoonsugar -1 -2.5 60", "drag spoonsugar -0.5 -2.3 250", "frames 60",
        "send ChoclateScene FullmixBtnup", "frames 120", "send ChoclateScene ChoclatefallBtnup", "frames 120",
        "send ChoclateScene CookiesfallBtnup", "frames 200", "send ChoclateScene Cookiespan", "frames 500",
    };

    public static readonly string[] Fruit =
    {
        "send FruiteScene Biscutpackup", "frames 400", "send FruiteScene chezbtn", "frames 200",
        "send FruiteScene OnbtnUp", "frames 30", "send FruiteScene OfbtnUp", "frames 60",
        "send FruiteScene Cookiespan", "frames 400", "send FruiteScene BowlPressSugar", "frames 70",
        "send FruiteScene ketup", "frames 100", "send FruiteScene BowlPressCream", "frames 70",
        "send FruiteScene Bowloilpress", "frames 300", "send FruiteScene Bowloilpress1", "frames 150",
        "send FruiteScene Egg1Btnup", "send FruiteScene Egg2Btnup", "send FruiteScene Egg3Btnup", "frames 300",
        "send FruiteScene Cookiespan", "frames 500",
    };

    /// <summary>
    /// The first spoonsugar drag comes before oilscene and the second comes after Juggpress, so the
    /// spoon's move is split around those two steps.
    /// </summary>
    public static readonly string[] Orange =
    {
        "send OrangeScene Orange", "frames 150", "tap Orang1 0 0", "frames 150", "tap Orang2 0 0", "frames 300",
        "drag spoonsugar -1 -2.5 60", "send OrangeScene oilscene", "frames 100", "send OrangeScene Juggpress", "frames 100",
        "drag spoonsugar -0.5 -3 200", "frames 60", "send OrangeScene Ovenbtnpress", "frames 250",
        "send OrangeScene Panlemonpress", "frames 150", "send OrangeScene BowlPressSugar", "frames 70",
        "send OrangeScene GharamCharacker", "frames 300",
        "send OrangeScene Egg1Btnup", "send OrangeScene Egg2Btnup", "send OrangeScene Egg3Btnup", "frames 60",
        "send OrangeScene BowlPressCream", "frames 70", "send OrangeScene chezbtnpress", "frames 300",
        "send OrangeScene Bowlallmixpress", "frames 150", "send OrangeScene Bowloilpress", "frames 200",
        "send OrangeScene Cookiespan", "frames 500",
    };

    /// <summary>
    /// After 100 frames the intro is still running and no level has loaded yet. By frame 200 level
    /// 1 has loaded exactly once, rating_dialog at 1 shows this launch was counted, and both ad
    /// services have been set up.
    /// </summary>
    [Fact]
    public void LaunchCountsItselfAndPlaysTheIntroIntoTheMainMenu()
    {
        Run("frames 100");
        Assert.False(GameObject.Find("StawbaryFall").activeSelf);
        AssertAt("Candel", 0.7869151f, 0.4874284f);
        Assert.DoesNotContain("level 1", Printed);
        Run("frames 100");
        Assert.Equal(1, Count("level 1"));
        Assert.Equal(1, PlayerPrefs.GetInt("rating_dialog", 0));
        Assert.Contains("Chartboost: cache interstitial Default", Printed);
        Assert.Contains("UnityAds: initialize YOUR_UNITY_ADS_GAME_ID", Printed);
    }

    [Fact]
    public void MainMenuButtonsTitleAndBackKey()
    {
        // The store button leads to level 3, which is reported as not in this game. More-fun makes
        // two Android calls, and they must appear adjacent and in this order.
        Run("frames 300", "send Main_menu store_btn", "send Main_menu morefun_btn");
        Assert.Contains("level 3 is not in this game", Printed);
        Assert.Contains("Android: loadMoreFun()\nAndroid: logFlurryEvent(MoreFun)", Printed);

        // Stopping Nuggets first means isPlaying below can only be true if TitleClick restarted
        // it.
        GameObject.Find("Nuggets").particleSystem.Stop();
        Run("send Main_menu TitleClick", "frames 10");
        // Ten frames after the click the title is partway through its turn. Seventy frames later
        // it is back at zero, to one decimal place.
        Assert.InRange(GameObject.Find("Title").transform.eulerAngles.y, 1f, 70f);
        Run("frames 70");
        Assert.Equal(0f, GameObject.Find("Title").transform.eulerAngles.y, 1);
        Assert.True(GameObject.Find("Nuggets").particleSystem.isPlaying);

        // The back key held over two frames asks once.
        Run("send Main_menu destroyDialog", "key Escape", "key Escape");
        // destroyDialog leaves the rating dialog at this position.
        AssertAt("RatingDialog", -4.400219f, 0.9095561f);
        Assert.Equal(1, Count("Android: showAlert(exitGame, Main_menu, Are you sure you want to exit ?)"));
        Run("send Main_menu exitGame yes");
        Assert.True(Player.Quit);
        Assert.Contains("quit", Printed);

        Run("send Main_menu PlayBtnUp");
        Assert.Contains("level 2", Printed);
    }

    [Fact]
    public void CakeSelectionBackAndStrawberryOnceTheBookIsOpen()
    {
        // Going back from cake selection loads level 1 again, so the log holds two loads of it.
        Run("frames 300", "send Main_menu PlayBtnUp", "frames 2", "send CharacterSelection backbtnUp", "frames 2");
        Assert.Equal(2, Count("level 1"));
        OpenBookFromMenu();
        GameObject click = GameObject.Find("Btnpress");
        // Choosing the cake plays the Btnpress click, loads level 5 and sets the strawberry
        // counter in GameManager to 1.
        Run("send CharacterSelection ChezCakeStawbary");
        Assert.Contains("level 5", Printed);
        Assert.True(click.audio.isPlaying);
        Assert.Equal(1, GameManager.Instance.i_chezcakestawbary);
    }

    // The marker is where the recipe's last mixing step leaves an object: only the whole recipe gets it there.
    [Theory]
    [InlineData("ChezCakeStawbary", "StawbaryScene", 5, "Bowlcream", 0.2031016f, 1.950779f)]
    [InlineData("ChezChoclateBtn", "ChoclateScene", 6, "Backchez", 10f, 1.250779f)]
    [InlineData("ChezfruiteBtn", "FruiteScene", 7, "MixingScene", 20f, -1.6506f)]
    [InlineData("ChezOrangeBtn", "OrangeScene", 8, "MixingScene1", 10f, -2.074808f)]
    public void RecipePlaysToTheFinishedCake(string cake, string scene, int level, string marker, float x, float y)
    {
        // All three locked cakes are bought first, so every InlineData row can open its recipe.
        Buy("CHOCLATE_LOCKED", "ORANGE_LOCKED", "FRUIT_LOCKED");
        OpenBook();
        Run("send CharacterSelection " + cake, "frames 2");
        // Picks the script by level: 5 strawberry, 6 chocolate, 7 fruit and any other level
        // orange, so a new row with a different level would run the orange script.
        Run(level == 5 ? Strawberry : level == 6 ? Chocolate : level == 7 ? Fruit : Orange);

        // The marker only reaches this spot if the recipe finished. The topping screen has also
        // moved past x 4, and the Eat button is shown fully opaque.
        AssertAt(marker, x, y);
        Assert.True(Position("ToppingScene").x > 4f);
        Assert.True(GameObject.Find("EatbtnUp").activeSelf);
        Assert.Equal(1f, GameObject.Find("EatbtnUp").GetComponent<tk2dSprite>().color.a);
        Assert.True(GameObject.Find("CompleteSound").audio.isPlaying);
        Assert.Contains("Chartboost: show interstitial Default", Printed);
        if (level == 8)
        {
            // The pan's tap-me pulse ran once the stove was lit, until Panlemonpress stopped it.
            Assert.True(GameObject.Find("PanonStove").transform.localScale.x > 1f);
        }

        // Restart loads the same level again, which gives two loads of it. After Homebtn the log
        // holds exactly two loads of level 1.
        Run("send " + scene + " Restart");
        Assert.Equal(2, Count("level " + level));
        Run("send " + scene + " Homebtn");
        Assert.Equal(2, Count("level 1"));
    }

    [Fact]
    public void NuggetsFryAndGreatJobShows()
    {
        // Starts straight in the fry scene rather than launching through the menu.
        Game.Start(fryScene: true);
        // With the oven on and all three nuggets dropped, 60 frames later they sit at these spots,
        // the bubbles play and Forward is still hidden.
        Run("send FryScene OvenButtonUp", "send FryScene Nugget1press", "send FryScene Nugget2press", "send FryScene Nugget3press", "frames 60");
        AssertAt("Nuggetboil1", -0.03437901f, -2.39646f);
        AssertAt("Nuggetboil2", -0.5283675f, -1.753155f);
        Assert.True(GameObject.Find("BubbleParticalSystem").particleSystem.isPlaying);
        Assert.False(GameObject.Find("Forward").activeSelf);

        // After 200 more frames the nuggets have moved on and GreatJob is at this height to two
        // decimals. Forward is then shown.
        Run("frames 200");
        AssertAt("Nuggetboil1", -0.7551731f, 0.3864090f);
        Assert.Equal(-1.063561f, Position("GreatJob").y, 2);
        Assert.True(GameObject.Find("Forward").activeSelf);
        Run("send FryScene Frwrdbtnup", "send FryScene Bckbtnup");
        // Forward asks for level 9, which is reported as not in this game, and Back loads level 8.
        // The newline requires these two lines to be adjacent and in this order.
        Assert.Contains("level 9 is not in this game\nlevel 8", Printed);
    }

    // The strawberry cake is done in one step: the knife cuts the strawberry and the topping screen comes.
    public static readonly string[] StrawberryCut = { "send CharacterSelection ChezCakeStawbary", "frames 2", "drag Knife 0 -2 30", "frames 100" };

    [Fact]
    public void EatingLeavesABiteWhereTheCakeIsTouched()
    {
        OpenBook();
        Run(StrawberryCut);
        Run("send StawbaryScene eatbtnup", "tap bg 0.5 -1");
        Assert.Same(GameObject.Find("ToppingScene").GetComponent<FSCMainScript>(), FSCMainScript.Instance);
        // Assert.Single fails on zero bites or on several, so the one tap must clone exactly one
        // DepthMask, at the tapped point to two decimals.
        GameObject bite = Assert.Single(Player.FindAll("DepthMask(Clone)"));
        Assert.Equal(0.5f, bite.transform.position.x, 2);
        Assert.Equal(-1f, bite.transform.position.y, 2);
        Assert.True(GameObject.Find("EatSound").audio.isPlaying);
    }

    [Fact]
    public void WallpaperIsCapturedAndSaved()
    {
        OpenBook();
        // CaptureButtonUp writes screenshot.png under persistentDataPath and logs the progress
        // dialog, and the file is read back straight away.
        Run("send CharacterSelection ChezCakeStawbary", "frames 2", "send ToppingScene CaptureButtonUp");
        byte[] png = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "screenshot.png"));
        // Only the first four bytes are compared, against a fixed signature. png[..4] slices them
        // into a new array, and the two arrays are compared element by element.
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[..4]);
        Assert.Contains("Android: showProgressDialog(ToppingScene)", Printed);
        // screenShotCapture saves the photo and then shows the toast, and the two log lines must
        // be adjacent.
        Run("send ToppingScene screenShotCapture");
        Assert.Contains("Android: savePhoto(" + Application.persistentDataPath + ")\nAndroid: showToast(Wallpaper personalized successfully !)", Printed);
    }

    [Fact]
    public void FacebookSharePostsTheScreenshotAndLogsOut()
    {
        OpenBook();
        Run("send CharacterSelection ChezCakeStawbary", "frames 2", "send ToppingScene FacebookButtonUp");
        Assert.Contains("Android: isNetworkOnline(ToppingScene)", Printed);
        // For two frames after CallFBInit the Eat button and the share button are hidden. Two
        // frames later the Eat button is back.
        Run("send ToppingScene CallFBInit", "frames 2");
        Assert.False(GameObject.Find("EatbtnUp").activeSelf);
        Assert.False(GameObject.Find("button").activeSelf);
        Run("frames 2");
        Assert.True(GameObject.Find("EatbtnUp").activeSelf);
        // The post carries the image name, a byte count matched as any digits, and the message.
        Assert.Matches(@"Facebook: POST me/photos image=InteractiveConsole\.png \(\d+ bytes\) message=Hey Friends!", Printed);
        // Logout is logged before the success response, whose id is any digits, and the toast
        // follows it.
        Assert.Matches("Facebook: logout\nSuccess Response:\n{\"id\":\"\\d+\"}\nAndroid: showToast\\(Photo posted successfully !\\)", Printed);
        Assert.False(FB.IsLoggedIn);
    }
}
