// The start: does Unity's part for this game (scene 0 as its Inspector holds it, frames, input).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SCRİPTS;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each simulated frame sets Time.deltaTime to 0.02 s, so one second of play is 50 frames.
    /// </summary>
    public const float FrameTime = 0.02f;
    public static Button start;
    public static Button restart;
    public static TMP_InputField field;
    public static TextMeshProUGUI girilen;
    public static TextMeshProUGUI timer;
    public static TextMeshProUGUI label;
    public static GameObject panel;
    public static GameObject[] numbers;

    /// <summary>
    /// Each call makes a new GameObject with one component, and AddComponent runs that component's
    /// Awake at once.
    /// </summary>
    static T Add<T>() where T : MonoBehaviour, new()
    {
        return new GameObject().AddComponent<T>();
    }

    /// <summary>
    /// Fills a private field the way the Inspector would. GetField returns null for a name the type
    /// does not declare, so a misspelt name makes SetValue throw.
    /// </summary>
    static void Set(object target, string name, object value)
    {
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>
    /// LoadScene(0) runs this method each time it is called, so after a reload the static fields
    /// point at the newly built objects.
    /// </summary>
    static void Scene0()
    {
        Hesapla hesapla = Add<Hesapla>();
        start = Add<Button>();
        field = Add<TMP_InputField>();
        field.onValueChanged.AddListener(hesapla.InputFieldSayiAl);
        girilen = Add<TextMeshProUGUI>();
        timer = Add<TextMeshProUGUI>();
        label = Add<TextMeshProUGUI>();
        label.text = "Basla";
        panel = new GameObject();
        restart = panel.AddComponent<Button>();
        // The end panel carries its own restart Button, and that button's listener is the btnclik
        // component on the same object.
        restart.onClick.AddListener(panel.AddComponent<btnclik>().yenidenBasla);
        // These assignments come after Hesapla's Awake has already run. Start runs only on the
        // next Frame, so Start sees them and Awake does not.
        Set(hesapla, "Timer", 10f);
        Set(hesapla, "BtnStart", start);
        Set(hesapla, "_inputField", field);
        Set(hesapla, "buttonText", label);
        Set(hesapla, "timerText", timer);
        Set(hesapla, "girilenSayiText", girilen);
        Set(hesapla, "BitisPanel", panel);
        // Nine number buttons: index i gets value i + 1, so index 0 holds 1 and index 8 holds 9.
        numbers = new GameObject[9];
        for (int i = 0; i < numbers.Length; i++)
        {
            numbers[i] = new GameObject();
            numbers[i].AddComponent<Image>();
            numbers[i].AddComponent<Button>();
            BtnSayi sayi = numbers[i].AddComponent<BtnSayi>();
            // Play's "tap" and Show find a button through this text component on the same object.
            Set(sayi, "text", numbers[i].AddComponent<TextMeshProUGUI>());
            Set(sayi, "value", i + 1);
        }
    }

    public static void Launch()
    {
        SceneManager.scenes = new Action[] { Scene0 };
        SceneManager.LoadScene(0);
        // This first frame runs Start on every component before any command is read.
        GameObject.Frame(FrameTime);
    }

    public static void Play(string line)
    {
        // Splits at the first space only: "wait 9.2" gives "wait" and "9.2", and a bare "type"
        // leaves word empty, which clears the field.
        string[] words = line.Split(' ', 2);
        string word = words.Length > 1 ? words[1] : "";
        // Every line runs at least one frame, including an unknown command.
        int frames = 1;
        switch (words[0])
        {
            case "type":
                field.text = word;
                break;
            case "start":
                start.onClick.Invoke();
                break;
            case "tap":
                // Clicks the first number whose shown text equals the word. If no button matches,
                // no click happens.
                numbers.FirstOrDefault(n => n.GetComponent<TextMeshProUGUI>().text == word)?.GetComponent<Button>().onClick.Invoke();
                break;
            case "wait":
                // Invariant culture makes "9.2" parse the same in any locale. Rounding turns 9.2 /
                // 0.02 into 460 frames, where float error alone might cast down to 459, and "wait
                // 0" gives no frames at all.
                frames = (int)Math.Round(float.Parse(word, CultureInfo.InvariantCulture) / FrameTime);
                break;
            case "restart":
                // The restart button is clicked only while the end panel is shown; otherwise
                // "restart" just runs one frame.
                if (panel.activeSelf)
                {
                    restart.onClick.Invoke();
                }
                break;
        }
        for (int i = 0; i < frames; i++)
        {
            GameObject.Frame(FrameTime);
        }
    }

    static void Show()
    {
        Console.WriteLine($"input '{field.text}' entered '{girilen.text}' timer '{timer.text}' start '{label.text}' end panel {(panel.activeSelf ? "shown" : "hidden")}");
        Console.WriteLine(string.Join(" ", numbers.Select(n => n.GetComponent<TextMeshProUGUI>().text + " " + Colour(n.GetComponent<Image>().color))));
    }

    static string Colour(Color color)
    {
        // Only an exact green or red gets its name; any other colour prints as white.
        return color == Color.green ? "green" : color == Color.red ? "red" : "white";
    }

    static void Main()
    {
        Launch();
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Play(line);
            Show();
        }
    }
}
