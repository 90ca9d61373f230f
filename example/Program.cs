// Does the engine's part, and no more: builds the title screen as its scene holds it, routes typed
// commands to its buttons, and plays the story chapter that the Day0 scene's story object holds.
using System;
using System.Linq;
using Cradle;
using UnityEngine;
using UnityEngine.SceneManagement;

const string Menu = "Commands: story, sandbox, title, quit";
var running = true;
Application.quitting += () => running = false;

SceneManager.LoadScene("TitleScreen");
var titleScreen = new GameObject();
var camera = titleScreen.AddComponent<TitleCamera>();
// Blank placeholders for the two cursor images that the Inspector assigns.
camera.deafultCoursour = new Texture2D(32, 32);
camera.activeCoursour = new Texture2D(32, 32);
var buttons = titleScreen.AddComponent<TitleScreen>();
titleScreen.SendMessage("Start");
Console.WriteLine(Menu);

while (running)
{
    var command = Console.ReadLine();
    switch (command?.Trim())
    {
        case null:
        case "quit": buttons.Quit_Btn(); continue;
        case "story": buttons.Story_Mode(); break;
        case "sandbox": buttons.Sandbox_Mode(); break;
        case "title": buttons.TitleScreen_Btn(); break;
        default: Console.WriteLine("Unknown command: " + command); Console.WriteLine(Menu); continue;
    }
    var scene = SceneManager.GetActiveScene().name;
    Console.WriteLine("Scene: " + scene);
    if (scene == "Day0")
        PlayChapter();
    if (running)
        Console.WriteLine(Menu);
}

void PlayChapter()
{
    var story = new GameObject().AddComponent<HomeChapter1>();
    story.Begin();
    while (true)
    {
        var links = story.Output.OfType<StoryLink>().ToList();
        Console.WriteLine();
        foreach (var output in story.Output)
            Console.Write(output is StoryLink link ? "[" + (links.IndexOf(link) + 1) + "] " + link.Text : output.Text);
        if (links.Count == 0)
            return;
        int choice;
        string line;
        while (!int.TryParse(line = Console.ReadLine(), out choice) || choice < 1 || choice > links.Count)
        {
            if (line == null)
            {
                buttons.Quit_Btn();
                return;
            }
            Console.WriteLine("Choose a link from 1 to " + links.Count + ".");
        }
        story.DoLink(links[choice - 1]);
    }
}
