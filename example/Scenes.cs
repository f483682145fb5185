// The scenes that the scripts load by name, built as the engine would build them from the
// editor's scene files. The screen spans about x -22 to 14 and y -3 to 6.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.Register("Splash", () =>
        {
            new GameObject("splash").AddComponent<LoadGame>();
            new GameObject("language").AddComponent<UILanguage>();
        });

        Engine.Register("CutsceneBegin", () => new GameObject("cutscene").AddComponent<CuteScene1TimeController>());

        Engine.Register("Menu", () =>
        {
            var menu = new GameObject("menu");
            var banner = menu.AddComponent<LoadBannerMenu>();
            // Picture creates its object inactive, so loading, alien and bird start hidden until a
            // script calls SetActive(true).
            banner.loading = Picture("loading", null);
            banner.alien = Picture("alien", null);
            banner.bird = Picture("bird", null);
            menu.AddComponent<UIControllerMenu>();
            menu.AddComponent<PlayGamesLogin>();
            menu.AddComponent<ShareApp>();
            menu.AddComponent<SocialNetworkController>();
        });

        Engine.Register("Level1", () =>
        {
            var music = Sound(new GameObject("music"), "music");
            // The magnet's box is 2 wide and 3 tall around (-20, 1) and is not a trigger, so a box
            // that reaches it gets OnCollisionEnter2D.
            var magnet = Body("magnet", "magnetic", -20f, 1f, 2f, 3f, false);
            magnet.AddComponent<MagneticController>();
            Sound(magnet, "magnet");

            var bird = Body("bird", "Player", 0f, 1f, 0.8f, 0.8f, false);
            var player = bird.AddComponent<PlayerController>();
            bird.AddComponent<AudioSource>();
            bird.AddComponent<Rigidbody2D>();
            var score = Label("score", null);
            score.text = "0";
            // Both fields hold the same Text, so a change through either shows on the one score
            // label.
            player.textoPoints = player.scoreGame = score;
            player.panelGameOver = Picture("panelGameOver", null);
            // These labels have panelGameOver as parent, so they stay inactive in the hierarchy
            // until the panel itself is activated.
            player.yourScore = Label("yourScore", player.panelGameOver.gameObject);
            player.bestScore = Label("bestScore", player.panelGameOver.gameObject);
            player.audio = music;
            player.ima = magnet;
            player.tap = new AudioClip { name = "tap" };
            player.gameover = new AudioClip { name = "gameover" };
            player.velocidadeAtracaoMagnetica = 0.003f;

            foreach (var x in new[] { 16f, 28f, 40f })
                Body("discoEasy", "discoEasy", x, 0f, 1.5f, 0.6f, false).AddComponent<DiscoVoadorEasy>();
            foreach (var x in new[] { 30f, 60f })
                Body("discoHard", "discoHard", x, 0f, 1.5f, 0.6f, false).AddComponent<DiscoVoadorHard>();
            // Trigger boxes 1 wide and 20 tall at x -26. A saucer 1.5 wide at x -25 overlaps one,
            // since |-25 - -26| * 2 = 2 is less than 1 + 1.5 = 2.5.
            Body("instanciaDestroiEasy", "instanciaDestroiEasy", -26f, 1f, 1f, 20f, true);
            Body("instanciaDestroiHard", "instanciaDestroiHard", -26f, 1f, 1f, 20f, true);

            var level = new GameObject("level");
            level.AddComponent<LoadBannerLevel>();
            level.AddComponent<PlayGamesLevelController>();
        });
    }

    /// <summary>
    /// Width and height are the box's full size around the position, because Engine.Contacts
    /// compares twice the distance between centres with the summed sizes.
    /// </summary>
    static GameObject Body(string name, string tag, float x, float y, float width, float height, bool isTrigger)
    {
        var body = new GameObject(name) { tag = tag };
        body.transform.position = new Vector2(x, y);
        var box = body.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = isTrigger;
        return body;
    }

    /// <summary>
    /// Sets isPlaying directly instead of calling Play, so nothing is logged at load. It returns
    /// the owner, not the AudioSource.
    /// </summary>
    static GameObject Sound(GameObject owner, string clip)
    {
        var source = owner.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = clip };
        source.isPlaying = true;
        return owner;
    }

    static Image Picture(string name, GameObject parent)
    {
        var picture = new GameObject(name) { parent = parent };
        picture.SetActive(false);
        return picture.AddComponent<Image>();
    }

    static Text Label(string name, GameObject parent) => new GameObject(name) { parent = parent }.AddComponent<Text>();
}
