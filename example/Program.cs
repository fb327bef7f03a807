// The start of the game: this program plays the Unity engine's part. It builds the one scene from the
// game's real scripts, setting their fields as the scene file would, then turns each line of standard
// input into frames with the keys and clicks that a player gives, and prints one status line after each.
using System.Globalization;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Every frame advances the clock by this step. Command turns a wait into round(seconds / 0.02)
    /// frames, so wait 0.5 is 25 frames, and a line with no wait runs one frame.
    /// </summary>
    public const float FrameTime = 0.02f;
    /// <summary>
    /// Build fills these and Command and the tests read them. Each new Build replaces them all.
    /// </summary>
    public static GameObject Jotaro, Stand, Vampire, Camera, Button;
    public static MaınMenu Menu;
    public static Diyaloglar Dialogue;
    public static TMP_Text Text;

    /// <summary>
    /// Host.quit is checked before each read. Once a line runs quit, which reaches Application.Quit
    /// and sets the flag, later lines are never read. The end of input also ends the loop.
    /// </summary>
    public static void Main()
    {
        Build();
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null) Console.WriteLine(Command(line));
    }

    /// <summary>
    /// Host.Reset must come first. It empties the object list that each new GameObject joins and
    /// clears time, input, waiting coroutines and the scene index, so a second Build starts a fresh
    /// scene. Set fills fields through reflection, so non-public ones can be filled too.
    /// </summary>
    public static void Build()
    {
        Host.Reset();
        Menu = new GameObject("Menu").AddComponent<MaınMenu>();

        var dialogue = new GameObject("Diyalog");
        Text = dialogue.AddComponent<TMP_Text>();
        // The continue button starts hidden. Command's next calls sonrakiCümle only while the
        // button is shown.
        Button = new GameObject("DevamButonu");
        Button.SetActive(false);
        Dialogue = dialogue.AddComponent<Diyaloglar>();
        Set(Dialogue, "diyalogTest", Text);
        Set(Dialogue, "cümleler", new[] { "Yare yare.", "Ora ora!" });
        Set(Dialogue, "yazmaHızı", 0.05f);
        Set(Dialogue, "devambutonu", Button);

        Jotaro = new GameObject("Jotaro") { tag = "Player" };
        Stand = new GameObject("StarPlatinum");
        // As Jotaro's child, the stand's position is his plus its local offset, and it counts as
        // inactive whenever he is.
        Stand.transform.parent = Jotaro.transform;
        Vampire = new GameObject("Vampir") { layer = 8 };

        var hareket = Jotaro.AddComponent<JotaroHareket>();
        hareket.rb = Jotaro.AddComponent<Rigidbody2D>();
        hareket.animator = Jotaro.AddComponent<Animator>();
        hareket.hız = 5;
        hareket.beklemeSüresipoz = 3;
        Jotaro.AddComponent<Collider2D>();
        Jotaro.AddComponent<JotaroHealth>();
        Jotaro.AddComponent<StarPlatinum>().player = Stand;
        var sounds = Jotaro.AddComponent<Sounds>();
        sounds.player = Stand;
        sounds.SesEfektleri = Jotaro.AddComponent<AudioSource>();
        // Each clip is named after its own field, and the stub's AudioSource.Play writes that
        // name, so console lines show which field played.
        for (int i = 1; i <= 6; i++) Set(sounds, "sound" + i, new AudioClip { name = "sound" + i });

        var combat = Stand.AddComponent<StarPlatinumCombat>();
        combat.animator = Stand.AddComponent<Animator>();
        combat.saldırıNoktası = Stand.transform;
        // The vampire is on layer 8, so the mask is 1 << 8 = 256 and overlap queries find only
        // colliders on that layer.
        combat.düşmanLayers = 1 << Vampire.layer;
        Stand.AddComponent<Collider2D>();

        Vampire.transform.position = new Vector3(6, 0, 0);
        // The vampire gets two colliders: a solid body of the default radius 0.5, and a trigger of
        // radius 3. A 0.5 collider enters the trigger within 3 + 0.5 = 3.5 units.
        Vampire.AddComponent<Collider2D>();
        var sight = Vampire.AddComponent<Collider2D>();
        sight.radius = 3;
        sight.isTrigger = true;
        var enemy = Vampire.AddComponent<Enemy>();
        var move = Vampire.AddComponent<EnemyMove>();
        enemy.animator = move.animator = Vampire.AddComponent<Animator>();
        move.hız = 2;

        var peri = new GameObject("VampirPeri") { tag = "VampirPeri" };
        peri.transform.position = new Vector3(-6, 0, 0);
        peri.AddComponent<Collider2D>();

        Camera = new GameObject("Camera");
        var follow = Camera.AddComponent<CameraFollow>();
        follow.targetObject = Jotaro;
        follow.ofset = new Vector3(0, 1, -10);

        new GameObject("p").AddComponent<p>();
    }

    /// <summary>Gives the line's keys and clicks, runs its frames and returns the status line.</summary>
    public static string Command(string line)
    {
        // All words are applied before any frame runs. Keys pressed on one line are seen together
        // by the first frame's Update and then cleared. A held axis stays until another left,
        // right or stop.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float seconds = FrameTime;
        for (int i = 0; i < words.Length; i++)
        {
            switch (words[i])
            {
                case "left": Host.Hold(-1); break;
                case "right": Host.Hold(1); break;
                case "stop": Host.Hold(0); break;
                case "play": Menu.PlayGame(); break;
                case "can": Menu.can(); break;
                case "quit": Menu.QuıtGame(); break;
                case "next":
                    if (Button.activeSelf) Dialogue.sonrakiCümle();
                    else Console.WriteLine("the continue button is hidden");
                    break;
                // A wait needs an invariant-format number right after it, and that number is then
                // skipped. The last wait on a line wins. A wait without a number falls to default
                // and is reported as unknown.
                case "wait" when i + 1 < words.Length && float.TryParse(words[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out var s):
                    seconds = s;
                    i++;
                    break;
                default:
                    // The name must match exactly. Enum.TryParse also accepts numbers, so 1 parses
                    // as J, but J differs from 1 and the word is rejected.
                    if (Enum.TryParse(words[i], out KeyCode key) && key.ToString() == words[i]) Host.Press(key);
                    else Console.WriteLine($"unknown word: {words[i]}");
                    break;
            }
        }
        // Rounding keeps float error from dropping a frame, since 0.98 / 0.02 can come out just
        // under 49. A zero or negative wait runs no frame.
        for (int frame = (int)MathF.Round(seconds / FrameTime); frame > 0; frame--) Host.Frame(FrameTime);
        // Facing reads left only when the y angle is exactly 180. Jotaro's health comes from his
        // field sağlık by reflection.
        return string.Format(CultureInfo.InvariantCulture,
            "t={0:0.00} scene={1} jotaro={2} facing={3} health={4} stand={5} vampire={6} health={7} camera={8} text=\"{9}\" button={10}",
            Time.time, SceneManager.GetActiveScene().buildIndex, Jotaro.transform.position,
            Jotaro.transform.rotation.eulerAngles.y == 180 ? "left" : "right", Get(Jotaro.GetComponent<JotaroHealth>(), "sağlık"),
            Stand.activeSelf ? "shown" : "hidden", Vampire.transform.position, Vampire.GetComponent<Enemy>().currenthealth,
            Camera.transform.position, Text.text, Button.activeSelf ? "shown" : "hidden");
    }

    public static object Get(object script, string field) => Field(script, field).GetValue(script);
    static void Set(object script, string field, object value) => Field(script, field).SetValue(script, value);
    /// <summary>
    /// Looks for a public or non-public instance field on the script's runtime type. A name that is
    /// not found gives null, and Get or Set then throws.
    /// </summary>
    static FieldInfo Field(object script, string field) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
}
