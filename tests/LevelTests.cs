using System;
using System.Linq;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    GameObject bird;
    PlayerController player;

    /// <summary>Level1, its saucers put away unless asked for, so that only the test's own contacts happen.</summary>
    void StartLevel(bool saucers = false)
    {
        Engine.Load("Level1");
        bird = Find("bird");
        player = bird.GetComponent<PlayerController>();
        // Deactivated saucers are left out of Engine's contact checks, so they cannot touch the
        // bird.
        foreach (var saucer in Engine.objects.Where(o => o.tag.StartsWith("disco"))) saucer.SetActive(saucers);
    }

    [Fact]
    public void Score_counts_the_whole_seconds_survived()
    {
        StartLevel();
        // 1.98 s is 99 frames, and the score is expected at 1. The 100th frame, at 2.00 s, makes
        // it 2.
        Engine.Run(1.98f);
        Assert.Equal("1", player.textoPoints.text);
        Engine.Step();
        Assert.Equal("2", player.textoPoints.text);
    }

    [Fact]
    public void Magnet_draws_the_bird_by_its_share_of_the_gap_each_frame_from_half_a_second_in()
    {
        StartLevel();
        Engine.Run(0.5f);
        Assert.Equal(0f, bird.transform.position.x);
        float share = player.velocidadeAtracaoMagnetica, magnet = Find("magnet").transform.position.x;
        Engine.Step();
        // With the magnet at x -20 and a share of 0.003, the first pulled frame puts the bird at
        // -0.06. The next frame puts it at -0.06 + (-19.94 * 0.003), about -0.1198.
        Assert.Equal(magnet * share, bird.transform.position.x, 4);
        float x = bird.transform.position.x;
        Engine.Step();
        Assert.Equal(x + (magnet - x) * share, bird.transform.position.x, 4);
    }

    [Fact]
    public void Tap_pushes_the_bird_right_with_its_sound_and_drag_moves_it_by_the_drag_over_1500()
    {
        StartLevel();
        // Play feeds one touch per frame: Began, then Moved by (300, 150). The expected x is 1.5
        // from the tap plus 300 / 1500 = 0.2, and the expected y gains 150 / 1500 = 0.1. Skip(1)
        // leaves out the scene load line.
        Program.Play(Program.Touch(TouchPhase.Began, new Vector2(100, 100)), Program.Touch(TouchPhase.Moved, new Vector2(400, 250)));
        Assert.Equal(new[] { "sound tap plays" }, Engine.shown.Skip(1));
        Assert.Equal(1.5f + 0.2f, bird.transform.position.x, 4);
        Assert.Equal(1f + 0.1f, bird.transform.position.y, 4);
    }

    [Theory]
    [InlineData(0f, 7f, 0f, 5.5f)]
    [InlineData(0f, -4f, 0f, -2.5f)]
    [InlineData(-19.8f, 1f, -18f, 1f)]
    [InlineData(-19.6f, 5.9f, -19.6f, 5.9f)]
    public void Bounds_put_the_bird_back_inside_the_screen(float x, float y, float keptX, float keptY)
    {
        StartLevel();
        // Each row gives a starting position and where the bird is expected after one frame.
        bird.transform.position = new Vector2(x, y);
        Engine.Step();
        Assert.Equal((keptX, keptY), (bird.transform.position.x, bird.transform.position.y));
    }

    [Fact]
    public void Saucers_start_at_a_whole_height_fly_left_and_respawn_at_their_spawn_point()
    {
        StartLevel(saucers: true);
        GameObject easy = Find("discoEasy"), hard = Find("discoHard");
        float y = easy.transform.position.y;
        Assert.Equal(MathF.Round(y), y);
        Assert.InRange(y, -3f, 5f);
        Engine.Step();
        Assert.Equal(16f - 0.09f, easy.transform.position.x, 4);
        Assert.Equal(30f - 0.2f, hard.transform.position.x, 4);

        // At x -25 both saucers overlap the trigger boxes at -26. The next frame is expected to
        // remove them and leave new ones at x 16 and 30.
        easy.transform.position = hard.transform.position = new Vector2(-25f, 0f);
        Engine.Step();
        Assert.DoesNotContain(easy, Engine.objects);
        Assert.DoesNotContain(hard, Engine.objects);
        Assert.Contains(Engine.objects, o => o.tag == "discoEasy" && o.transform.position.x == 16f);
        Assert.Contains(Engine.objects, o => o.tag == "discoHard" && o.transform.position.x == 30f);
    }

    [Theory]
    [InlineData("discoEasy", null, 2)]
    [InlineData("discoHard", 5, 5)]
    [InlineData("magnetic", 1, 2)]
    public void Contact_ends_the_game_saves_the_best_score_and_reports_the_score(string tag, int? savedBest, int best)
    {
        // Signing in on the PlayGamesPlatform makes ReportScore record the score. Local.scores and
        // PlayerPrefs were cleared by Engine.Reset.
        if (savedBest != null) PlayerPrefs.SetInt("bestscore", savedBest.Value);
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(success => { });
        StartLevel();
        Engine.Run(2f);
        var enemy = Engine.objects.First(o => o.tag == tag);
        // StartLevel deactivated the saucers; placing one on the bird makes the next frame's
        // contact check fire.
        enemy.SetActive(true);
        enemy.transform.position = bird.transform.position;
        Engine.Step();

        Assert.False(PlayerController.birdLive);
        Assert.Equal(new[] { "banner shown at Top", "sound gameover plays", "sound music stops", "sound magnet stops" }, Engine.shown.TakeLast(4));
        Assert.True(player.panelGameOver.gameObject.activeSelf);
        Assert.False(player.scoreGame.gameObject.activeSelf);
        Assert.Equal(("2", best.ToString()), (player.yourScore.text, player.bestScore.text));
        Assert.Equal(best, PlayerPrefs.GetInt("bestscore"));
        Social.ShowLeaderboardUI();
        // Local keeps only the highest score per board, here the 2 reached after two seconds.
        Assert.Equal("leaderboard " + GPGSIds.leaderboard_record + ": 2", Engine.shown.Last());

        // After the game ends, a tap is expected to play no sound and the score label to stop
        // counting.
        Program.Play(Program.Touch(TouchPhase.Began, new Vector2(100, 100)));
        Engine.Run(1f);
        Assert.Equal(("null", "null"), (enemy.tag, Find("magnet").tag));
        Assert.DoesNotContain("sound tap plays", Engine.shown);
        var count = player.textoPoints.text;
        Engine.Run(2f);
        Assert.Equal((count, "2"), (player.textoPoints.text, player.yourScore.text));
    }

    [Fact]
    public void Try_again_hides_the_banner_and_starts_the_level_afresh_keeping_the_best_score()
    {
        StartLevel();
        Engine.Run(1f);
        Find("magnet").transform.position = bird.transform.position;
        Engine.Step();
        // Press sends tryAgain to every active object. The scene reload waits for the end of the
        // next Step, and StartLevel then loads Level1 once more to pick up the new bird.
        Program.Press("tryAgain");
        Assert.Equal("banner hidden", Engine.shown.Last());
        Engine.Step();
        StartLevel();
        Assert.True(PlayerController.birdLive);
        Assert.Equal("0", player.textoPoints.text);
        Assert.Equal(1, PlayerPrefs.GetInt("bestscore"));
        // The best score of 1 outlives the reload, and exactly one banner is expected to remain
        // undestroyed.
        Assert.Equal(1, BannerView.live);
    }

    [Fact]
    public void Back_in_the_level_hides_the_banner_and_returns_to_the_menu()
    {
        StartLevel();
        // One frame reads the Escape key; the banner is hidden before the Menu load is logged.
        Program.Play(KeyCode.Escape);
        Assert.Equal(new[] { "banner hidden", "scene Menu loaded" }, Engine.shown.Skip(1).Take(2));
        Assert.Equal("Menu", Engine.sceneName);
    }
}
