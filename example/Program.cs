/*
 * Builds a scene by hand, presets saved ints from key=value arguments, then sends each line of
 * standard input as a method name to the UI object. After every message it prints the names of the
 * active objects. Scene wires the created objects into UI_Start's fields before sending Awake, so
 * Awake sees them all.
 */
using System;
using System.Linq;
using UnityEngine;

// Does the engine's part of loading a scene, and hands on each typed tap.
public class Program {

    public static UI_Start Scene() {
        GameObject background = new GameObject("Background");
        background.AddComponent<Renderer>();
        background.AddComponent<BackWebCamera>();

        GameObject camera = new GameObject("Camera");
        camera.transform.position = new Vector3 { y = 1.6f };

        GameObject ui = new GameObject("UI");
        UI_Start start = ui.AddComponent<UI_Start>();
        start.uiPokemons = NewObjects("Pokemon", true);
        start.cameraTransform = camera.transform;
        start.tabletScript = NewObject("Tablet").AddComponent<TabletScript>();
        start.tutorialObjects = new[] { NewObject("Tutorial", true) };
        start.buttonOpenRadar = NewObject("OpenRadar", true);
        start.buttonCloseRadar = NewObject("CloseRadar");
        start.buttonPokeball = NewObject("Pokeball", true);
        start.pokeballPrefab = NewObject("PokeballPrefab");
        start.pokemonsCards = NewObjects("Card");
        start.buttonCollection = NewObject("Collection", true);
        start.buttonCloseCollection = NewObject("CloseCollection");
        start.resetObject = NewObject("ResetObject");
        start.menuGO = NewObject("Menu");

        // The stub's AddComponent never calls Awake, so Awake is sent here by hand, after every
        // field above is set.
        background.SendMessage("Awake");
        ui.SendMessage("Awake");
        return start;
    }

    public static void Main(string[] args) {
        foreach (string arg in args) {
            // Each argument must hold '=' and a number after it; e.g. "Pokemon2=1" stores 1 under
            // Pokemon2 before Scene runs, so Awake can read it.
            string[] pair = arg.Split('=');
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        }

        GameObject ui = Scene().gameObject;
        PrintActive();
        for (string line; (line = Console.ReadLine()) != null;) {
            // A line that names no method on the UI's components is ignored.
            ui.SendMessage(line);
            PrintActive();
        }
    }

    private static GameObject NewObject(string name, bool active = false) {
        GameObject obj = new GameObject(name);
        obj.SetActive(active);
        return obj;
    }

    /// <summary>
    /// Names run from prefix0 to prefix8.
    /// </summary>
    private static GameObject[] NewObjects(string prefix, bool active = false) =>
        Enumerable.Range(0, 9).Select(i => NewObject(prefix + i, active)).ToArray();

    private static void PrintActive() =>
        Console.WriteLine(string.Join(" ", GameObject.FindObjectsOfType<GameObject>().Select(obj => obj.name)));
}
