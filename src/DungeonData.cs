/*
 * Holds one generated dungeon's settings, rooms, cell grid, spawn data and chosen edges, plus a
 * lookup from grid position to room.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class DungeonData
{
   public Rect dungeonBounds;
   public Dungeon.Utility.Grid<CellType> grid;
   public bool ignorePlayer;

   public int level;

   public string name;

   public GameObject player;
   public Vector2 playerSpawn;

   public List<Room> rooms;

   public HashSet<Prim.Edge> selectedEdges;

   public GeneratorSettings settings;
   public GameObject stair;

   public DungeonData(GeneratorSettings settings)
   {
      // With null settings this returns early, leaving settings, rooms and grid null.
      if (settings == null) return;
      this.settings = settings;

      rooms = new List<Room>();
      grid = new Dungeon.Utility.Grid<CellType>(settings.size, Vector2Int.zero, settings.tilingSize);
   }

   public Room GetRoomFromGrid(Vector2Int pos)
   {
      // Gives the first room whose bounds contain pos, or null if none does.
      return rooms.Find(room => room.bounds.Contains(pos));
   }
}
