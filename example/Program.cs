/*
 * Loads the SweatshopTilePatcher assembly by reflection and starts its mod the way a loader would:
 * it sets the mod's logger and Harmony instance, then calls OnInitializeMelon. Wake then builds a
 * Property Contents root with the named property under it, holding a Standalone Sink and a Grid of
 * tiles, and sends Awake to the grid. Load has to run before Wake so that whatever
 * OnInitializeMelon sets up is already active when Awake runs. Main prints the resulting tile map
 * and whether the sink is still active.
 */
using System;
using System.Reflection;
using HarmonyLib;
using Il2CppScheduleOne.Tiles;
using MelonLoader;
using UnityEngine;

namespace Example
{
    /* MelonLoader's and the game's part */
    public static class Program
    {
        public static void Load()
        {
            // GetCustomAttribute gives null when the assembly carries no MelonInfo, and the next
            // line then throws.
            var info = Assembly.Load("SweatshopTilePatcher").GetCustomAttribute<MelonInfoAttribute>();
            var mod = (MelonMod)Activator.CreateInstance(info.SystemType);
            mod.LoggerInstance = new MelonLogger.Instance(info.Name);
            // Both instances take the attribute's Name and are set before OnInitializeMelon, so
            // the mod can use them there.
            mod.HarmonyInstance = new Harmony(info.Name);
            mod.OnInitializeMelon();
        }

        public static Grid Wake(string property, out GameObject sink, params string[] tiles)
        {
            // Child makes the property a child of a new top-level Property Contents object, so the
            // sink's path is, for example, Property Contents/Sweatshop/Standalone Sink.
            var root = Child(property, new GameObject("Property Contents"));
            sink = Child("Standalone Sink", root);
            var grid = Child("Grid", root).AddComponent<Grid>();
            foreach (var pair in tiles)
            {
                // Each entry is "x,y", so "10,11" gives [10, 11]; a malformed entry makes
                // int.Parse throw.
                var xy = Array.ConvertAll(pair.Split(','), int.Parse);
                var tile = Child($"Grid [{pair}]", grid.gameObject).AddComponent<Tile>();
                // With GridSideLength 0.5, tile 10,11 sits at (5, 0, 5.5).
                tile.transform.localPosition = new Vector3(xy[0] * Grid.GridSideLength, 0f, xy[1] * Grid.GridSideLength);
                tile.InitializePropertyTile(xy[0], xy[1], 0f, grid);
                grid.RegisterTile(tile);
            }
            // This is sent only after every tile is registered, because Awake builds the
            // coordinate map from the registered list.
            grid.SendMessage("Awake");
            return grid;
        }

        private static GameObject Child(string name, GameObject parent) => new(name) { transform = { parent = parent.transform } };

        public static void Main(string[] args)
        {
            Load();
            var grid = Wake(args[0], out var sink, args[1..]);
            foreach (var tile in grid._coordinateToTile.Values)
                Console.WriteLine($"{tile.name} at {tile.transform.localPosition}");
            Console.WriteLine($"Standalone Sink active: {sink.activeSelf}");
        }
    }
}
