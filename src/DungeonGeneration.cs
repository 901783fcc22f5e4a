/*
 * Generates the dungeon held by one shared generator: the seed fixes every random draw, roomCount
 * placements are tried and only rooms overlapping no kept room stay, each cell inside a kept room
 * is marked on the grid, and the rooms are joined by a spanning tree.
 */
using UnityEngine;

public enum CellType { None, Room }

[System.Serializable]
public class GeneratorSettings
{
   public Vector2Int size = new(40, 40);
   public float tilingSize = 1;
   public int roomCount = 12, minRoomSize = 3, maxRoomSize = 8;
}

public class DungeonGeneration
{
   public static DungeonGeneration Dungeon = new();

   public DungeonData data;
   public GeneratorSettings settings = new();

   public void GenerateDungeon(string name, int seed)
   {
      Random.InitState(seed);
      // Level is 1 on the first call, then one more than the replaced data's level.
      data = new DungeonData(settings) { name = name, level = (data?.level ?? 0) + 1 };

      for (int i = 0; i < settings.roomCount; i++)
      {
         Vector2Int size = new(Random.Range(settings.minRoomSize, settings.maxRoomSize), Random.Range(settings.minRoomSize, settings.maxRoomSize));
         Room room = new(new(Random.Range(0, settings.size.x - size.x), Random.Range(0, settings.size.y - size.y)), size);
         if (!data.rooms.Exists(other => Room.Intersect(room, other))) data.rooms.Add(room);
      }

      for (int x = 0; x < settings.size.x; x++)
         for (int y = 0; y < settings.size.y; y++)
            if (data.GetRoomFromGrid(new(x, y)) != null) data.grid[new(x, y)] = CellType.Room;

      data.selectedEdges = Prim.MinimumSpanningTree(data.rooms);
   }
}
