// The start: does the engine's part for the game's scripts on the stand-in engine in stubs/. It loads the
// first scene, then reads commands from standard input, one a line: click NAME, wait SECONDS,
// finish SCORE DISTANCE OVERTAKES HIGHSPEED OPPOSITE [complete], show.
using System;
using System.Globalization;
using System.Linq;
using Assets.Source.DataControl.Profile;
using Assets.Source.Game.Race;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Scenes must be registered before the first Load, because Host.Load builds only a name it
    /// finds in Host.scenes; any other name only logs an error. Each input line is echoed with
    /// "&gt; " before it runs, and the loop ends with standard input.
    /// </summary>
    static void Main()
    {
        Scenes.Register();
        Host.Load("start");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            if (!Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
                Console.WriteLine("Cannot read: " + line);
        }
    }

    /// <summary>
    /// Returns false only when the words fit no command, which Main reports as unreadable. A blank
    /// line returns true and does nothing.
    /// </summary>
    static bool Command(string[] words)
    {
        if (words.Length == 0)
            return true;
        float number;
        // Up to five words after the first are parsed in the invariant culture, and a word that
        // fails becomes NaN and makes numeric false. For "wait 1.5" numbers is {1.5}, which
        // Host.Run turns into 75 frames of 0.02 seconds.
        var numbers = words.Skip(1).Take(5).Select(word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : float.NaN).ToArray();
        bool numeric = !numbers.Any(float.IsNaN);
        if (words.Length == 2 && words[0] == "click")
        {
            var target = Host.Find(words[1]);
            var button = target ? target.GetComponent<Button>() : null;
            // A missing object, or one without a Button, counts as an unreadable command; a button
            // that refuses the press still returns true.
            if (!button)
                return false;
            Console.WriteLine(Host.Click(button) ? "clicked " + words[1] : words[1] + " cannot be pressed");
        }
        else if (words.Length == 2 && words[0] == "wait" && numeric)
            Host.Run(numbers[0]);
        else if (words[0] == "finish" && numeric && (words.Length == 6 || words.Length == 7 && words[6] == "complete") && Host.scene == "race")
        {
            // Reached only in the race scene, with five numbers and an optional seventh word
            // "complete". Score and overtakes are truncated, so 120.9 becomes 120. All figures are
            // set before GameOver is activated, because activating it wakes the results panel.
            RaceMaster.instance.TotalScore = (int)numbers[0];
            RaceMaster.instance.DistanceTraveled = numbers[1];
            RaceMaster.instance.CloseOvertakes = (int)numbers[2];
            RaceMaster.instance.HighSpeedTime = numbers[3];
            RaceMaster.instance.OppositeDirTime = numbers[4];
            GameManager.Instance.isMissionComplete = words.Length == 7;
            // GameOver is built inactive, and Host.Find searches every object of the scene,
            // inactive ones included.
            Host.Find("GameOver").SetActive(true);
        }
        else if (words.Length == 1 && words[0] == "show")
            Show();
        else
            return false;
        return true;
    }

    /// <summary>The scene's active objects with what a player sees on them, and the profile's cash.</summary>
    static void Show()
    {
        Console.WriteLine("scene " + Host.scene + ", cash " + ProfileDataContainer.instance.getUserCash());
        // Objects print in creation order, and an object under an inactive parent is left out.
        foreach (var gameObject in Host.objects.Where(o => o.activeInHierarchy))
        {
            var line = "  " + gameObject.name;
            var text = gameObject.GetComponent<Text>();
            if (text)
                line += " \"" + text.text + "\"";
            var image = gameObject.GetComponent<Image>();
            if (image)
                line += " " + image.color + " fill " + image.fillAmount.ToString("0.##");
            var renderer = gameObject.GetComponent<Renderer>();
            if (renderer)
                line += " " + renderer.sharedMaterial.color;
            var scale = gameObject.transform.localScale;
            // Only x and y are compared, so a scale tween shows until it is back at 1.
            if (scale.x != 1 || scale.y != 1)
                line += " scale " + scale;
            var button = gameObject.GetComponent<Button>();
            if (button)
                line += button.enabled && button.interactable ? " [press]" : " [cannot press]";
            Console.WriteLine(line);
        }
    }
}
