/*
 * Drives the menu scene through the test engine and checks its side effects as text lines recorded
 * in Engine.shown: the ad banner, Play Games sign-in, leaderboard calls, the Android share intent
 * and the Facebook feed URL. Each test loads a scene with Engine.Load, presses buttons or keys
 * through Program, and calls Engine.Step to move on to the level that was started. Some tests rely
 * on state that carries across scene loads, such as the Play Games sign-in and the saved best
 * score.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Menu_start_shows_the_banner_and_signs_in_to_Play_Games()
    {
        Engine.Load("Menu");
        Assert.Contains("banner shown at Top", Engine.shown);
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Assert.True(Social.localUser.authenticated);
    }

    [Fact]
    public void Play_hides_the_banner_shows_the_alien_or_the_bird_loading_and_starts_the_level()
    {
        Engine.Load("Menu");
        Program.Press("LoadLevel");
        Assert.Equal("banner hidden", Engine.shown.Last());
        Assert.True(Find("loading").activeSelf);
        // Exactly one of the two loading pictures is active, so the test passes whichever one was
        // picked.
        Assert.NotEqual(Find("alien").activeSelf, Find("bird").activeSelf);
        Engine.Step();
        Assert.Equal("Level1", Engine.sceneName);
        // After the level loads, the live banner count is still one, so starting a level does not
        // add a second banner.
        Assert.Equal(1, BannerView.live);
    }

    [Fact]
    public void Back_key_on_the_menu_quits()
    {
        Engine.Load("Menu");
        Program.Play(KeyCode.Escape);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Leaderboard_buttons_show_the_leaderboard_only_when_signed_in()
    {
        // Loading Level1 directly skips the menu's sign-in, so this button must not show any
        // leaderboard line yet.
        Engine.Load("Level1");
        Program.Press("buttonPlacar");
        Assert.DoesNotContain(Engine.shown, line => line.StartsWith("leaderboard"));

        Engine.Load("Menu");
        foreach (var button in new[] { "buttonPlacar", "buttonRecords" })
        {
            Engine.shown.Clear();
            Program.Press(button);
            Assert.Equal(new[] { "leaderboard" }, Engine.shown);
        }
        // The sign-in made on the menu carries into the level, where the same button now opens the
        // leaderboard.
        Program.Press("LoadLevel");
        Engine.Step();
        Program.Press("buttonPlacar");
        Assert.Equal("leaderboard", Engine.shown.Last());
    }

    [Fact]
    public void Share_starts_an_intent_with_the_link_and_the_screenshot_when_it_is_there()
    {
        var screenshot = Path.Combine(Application.persistentDataPath, "birdvsalien.png");
        // Deleting the file first proves that loading the menu is what writes the screenshot.
        File.Delete(screenshot);
        Engine.Load("Menu");
        Assert.True(File.Exists(screenshot));
        Program.Press("buttonShareGame");
        var intent = Engine.shown.Last();
        Assert.StartsWith("startActivity android.content.Intent().setAction(android.content.Intent.ACTION_SEND).setType(image/*)", intent);
        Assert.Contains(".putExtra(android.content.Intent.EXTRA_SUBJECT, ).putExtra(android.content.Intent.EXTRA_TITLE, Bird VS Alien)", intent);
        Assert.Contains(".putExtra(android.content.Intent.EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.talverixgames.birdvsalien)", intent);
        Assert.EndsWith(".putExtra(android.content.Intent.EXTRA_STREAM, android.net.Uri.fromFile(java.io.File(" + screenshot + ")))", intent);

        // With the screenshot gone, the intent ends at the link text and has no EXTRA_STREAM
        // extra.
        File.Delete(screenshot);
        Program.Press("buttonShareGame");
        Assert.EndsWith("details?id=com.talverixgames.birdvsalien)", Engine.shown.Last());
    }

    [Theory]
    [InlineData("en_US.UTF-8", "I%27m+playing+Bird+VS+Alien%2C+my+score%3A+7", "Developed+by+Melbevan+Games", "Help+the+bird")]
    [InlineData("fr_FR.UTF-8", "I%27m+playing+Bird+VS+Alien%2C+my+score%3A+7", "Developed+by+Melbevan+Games", "Help+the+bird")]
    [InlineData("pt_BR.UTF-8", "Estou+jogando+Bird+VS+Alien%2C+minha+pontua%C3%A7%C3%A3o%3A+7", "Desenvolvido+por+Melbevan+Games", "Ajude+o+p%C3%A1ssaro")]
    public void Facebook_post_opens_the_feed_dialog_with_the_best_score_in_the_device_language(string language, string name, string caption, string description)
    {
        Environment.SetEnvironmentVariable("LANG", language);
        // Clearing the cached texts makes the Splash load choose them again from LANG; the fr_FR
        // case expects the English texts.
        UILanguage.nameFacebook = UILanguage.captionFacebook = UILanguage.descriptionFacebook = null;
        // This best score of 7 is the number that ends each expected name.
        PlayerPrefs.SetInt("bestscore", 7);
        Engine.Load("Splash");
        Engine.Load("Menu");
        Program.Press("buttonPostFacebook");
        var url = Engine.shown.Last();
        Assert.StartsWith("open URL https://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.talverixgames.birdvsalien", url);
        // The expected values are form URL-encoded: spaces become + and punctuation or accented
        // letters become %XX bytes.
        Assert.Contains("&name=" + name + "&caption=" + caption + "&description=" + description, url);
        Assert.EndsWith("&redirect_uri=https%3A%2F%2Fwww.facebook.com%2F", url);
    }
}
