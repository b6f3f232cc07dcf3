/*
 * Drives Program's Load and Wake to check two cases. A Sweatshop grid holding tile 10,11 must end
 * with the full 10..11 by 10..11 block and an inactive sink. A Bungalow grid, or a Sweatshop grid
 * without 10,11, must keep its single tile and an active sink.
 */
using Example;
using Il2CppScheduleOne.Tiles;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ModTests
    {
        /// <summary>
        /// The static constructor runs Load once for the whole class, before any test runs.
        /// </summary>
        static ModTests() => Program.Load();

        [Fact]
        public void SweatshopGridGetsMissingFootprintTilesAndLosesItsSink()
        {
            var grid = Program.Wake("Sweatshop", out var sink, "0,0", "10,11");

            // The test gives tiles 0,0 and 10,11, so 10,10, 11,10 and 11,11 must be added, which
            // makes five.
            Assert.Equal(5, grid._coordinateToTile.Count);
            foreach (var (x, y) in new[] { (10, 10), (10, 11), (11, 10), (11, 11) })
            {
                var tile = grid.GetTile(new Coordinate(x, y));
                Assert.Equal($"Grid [{x},{y}]", tile.name);
                // The added tiles must follow the same naming and position rules that Wake uses
                // for the given ones.
                Assert.Equal(new Vector3(x * Grid.GridSideLength, 0f, y * Grid.GridSideLength), tile.transform.localPosition);
            }
            Assert.False(sink.activeSelf);
        }

        [Theory]
        [InlineData("Bungalow", "0,0")]
        [InlineData("Sweatshop", "5,5")]
        public void OtherGridsAndGridsWithoutTemplateAreLeftAlone(string property, string tile)
        {
            var grid = Program.Wake(property, out var sink, tile);

            Assert.Single(grid._coordinateToTile);
            Assert.True(sink.activeSelf);
        }
    }
}
