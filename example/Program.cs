// The engine's part of the start, which the game leaves to the host: sets the save folder, loads
// the scene (a GameObject with GameController), runs the player loop, passes each line of standard
// input to the scene ("HUDView OnOfflineVaultButtonClick" sends a message to an object, "Escape"
// presses a key), prints what the HUD shows after each, and quits.
using System;
using System.IO;
using System.Linq;
using EVL.Controllers;
using EVL.Managers;
using UnityEngine;
using UnityEngine.UI;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- SAVE_FOLDER < commands.txt");
    return 1;
}
Application.persistentDataPath = Directory.CreateDirectory(args[0]).FullName;
new GameObject("GameController").AddComponent<GameController>();
PlayerLoop.RunFrames(3);
PrintHud();

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    Console.WriteLine("> " + line);
    KeyCode key;
    if (words.Length == 1 && Enum.TryParse(words[0], out key))
    {
        PlayerLoop.PressKey(key);
    }
    else if (words.Length == 2 && GameObject.Find(words[0]) != null)
    {
        GameObject.Find(words[0]).SendMessage(words[1]);
    }
    else
    {
        Console.WriteLine("no such key, or object and method: " + line);
    }
    PlayerLoop.RunFrames(3);
    PrintHud();
}
Application.Quit();
return 0;

static void PrintHud()
{
    GameObject hud = GameObject.Find("HUDView");
    foreach (Text text in hud.GetComponentsInChildren<Text>().Where(x => x.text != string.Empty))
    {
        Console.WriteLine("  " + text.name + ": " + text.text.Replace("\n", " | "));
    }
    Console.WriteLine("  buttons: " + string.Join(", ", hud.GetComponentsInChildren<Button>().Select(x => x.name + (x.enabled ? string.Empty : " (off)"))));
    Console.WriteLine("  open panels: " + string.Join(", ", GameObject.Find("ViewManager").GetComponent<ViewManager>().OpenPanelList.Select(x => x.name)));
}
