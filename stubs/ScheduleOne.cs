/* Stand-in for Schedule I's tile grid, which can't be had here. */
using System.Collections.Generic;
using UnityEngine;

namespace Il2CppScheduleOne.Tiles
{
    public record struct Coordinate(int x, int y);

    public class Tile : MonoBehaviour
    {
        public float AvailableOffset;
        public Coordinate Coordinate;

        public void InitializePropertyTile(int x, int y, float availableOffset, Grid ownerGrid)
        {
            Coordinate = new Coordinate(x, y);
            AvailableOffset = availableOffset;
        }
    }

    public class Grid : MonoBehaviour
    {
        public const float GridSideLength = 0.5f;
        private readonly List<Tile> _tiles = new();

        /* a property, as Il2Cpp's interop makes of the game's fields */
        public Dictionary<Coordinate, Tile> _coordinateToTile { get; } = new();

        private void Awake() => ProcessCoordinateDataPairs();

        public void RegisterTile(Tile tile) => _tiles.Add(tile);

        public void ProcessCoordinateDataPairs() => _tiles.ForEach(tile => _coordinateToTile.Add(tile.Coordinate, tile));

        public Tile GetTile(Coordinate coordinate) => _coordinateToTile.GetValueOrDefault(coordinate);
    }
}
