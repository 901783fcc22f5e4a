/*
 * Checks saved-data startup, play without a dungeon, room generation, room lookup with the
 * spanning tree, and the menu camera; the generator, saved data and component list stay shared
 * across tests.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class GameTests
{
   [Fact]
   public void StartsOnSavedData()
   {
      PlayerPrefs.SetString("seed", "abc");
      PlayerPrefs.SetInt("dungeon.coins", 7);
      var game = Program.BuildGame();
      MonoBehaviour.Run(5.9f);
      var data = DungeonGeneration.Dungeon.data;
      Assert.Equal(("7", data.name, data.level + "", true), (game.coinText.text, game.dungeonNameText.text, game.dungeonLevelText.text, (bool)game.dungeonTitle));
      game.AddCoins(5);
      var again = Program.BuildGame();
      MonoBehaviour.Run(0.2f);
      var next = DungeonGeneration.Dungeon.data;
      // The fresh GameState also shows 12, so the added coins were saved; next.level shows a new
      // dungeon was generated, and the same saved seed must give the same room bounds.
      Assert.Equal(("12", "12", false, data.level + 1), (game.coinText.text, again.coinText.text, (bool)game.dungeonTitle, next.level));
      Assert.Equal(data.rooms.Select(r => r.bounds), next.rooms.Select(r => r.bounds));
   }

   [Fact]
   public void KeepsPlayerWithoutDungeon()
   {
      var game = Program.BuildGame();
      // Set before Run, so the first frame already sees it.
      typeof(GameState).GetField("createDungeon", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, false);
      int frames = 0;
      game.UpdateCall = () => frames++;
      game.player = new();
      MonoBehaviour.Run(0.5f);
      var data = DungeonGeneration.Dungeon.data;
      // 0.5 s is 30 frames at 1/60 s, one UpdateCall each.
      Assert.Equal((game.player, null, 30), (data.player, data.rooms, frames));
   }

   [Fact]
   public void GeneratesRoomsJoinedByTree()
   {
      DungeonGeneration.Dungeon.GenerateDungeon("", 1);
      var data = DungeonGeneration.Dungeon.data;
      foreach (Room room in data.rooms)
      {
         Assert.Equal(CellType.Room, data.grid[room.bounds.position]);
         // Only the room itself intersects it, so kept rooms never overlap.
         Assert.Single(data.rooms, other => Room.Intersect(room, other));
      }
      Assert.Equal(data.rooms.Count - 1, data.selectedEdges.Count);
   }

   [Fact]
   public void FindsRoomAtCellAndJoinsNearest()
   {
      // Three 4 by 4 rooms side by side at x = 0, 4 and 8.
      Room a = new(Vector2Int.zero, new(4, 4)), b = new(new(4, 0), a.bounds.size), c = new(new(8, 0), a.bounds.size);
      DungeonData data = new(null) { rooms = new() { a, b } };
      // (4, 3) lies in b and (0, 4) is just above a; touching rooms do not intersect.
      Assert.Same(b, data.GetRoomFromGrid(new(4, 3)));
      Assert.Null(data.GetRoomFromGrid(new(0, 4)));
      Assert.False(Room.Intersect(a, b) || Room.Intersect(b, a));
      // Starting from a, b is nearest (squared corner distance 16 against 64 for c), then c is
      // nearest to b.
      Assert.Equal(new[] { (a, b), (b, c) }, Prim.MinimumSpanningTree(new() { a, c, b }).Select(edge => (edge.u, edge.v)));
   }

   [Fact]
   public void CameraDriftsThenSlidesDown()
   {
      var camera = Program.BuildMenu();
      Vector2 last = default;
      for (int i = 0; i < 40; i++)
      {
         MonoBehaviour.Run(0.1f);
         Vector2 p = camera.transform.position;
         // Each 0.1 s step is 6 frames; the camera must move and stay inside its bounds.
         Assert.True(p != last && p.x >= -9 && p.x <= 9 && p.y >= -5 && p.y <= 5);
         last = p;
      }
      int calls = 0;
      camera.Transition(() => calls++);
      MonoBehaviour.Run(2);
      Assert.Equal((-20f, 1), (camera.transform.position.y, calls));
   }
}
