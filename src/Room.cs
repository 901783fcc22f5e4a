/*
 * Describes a rectangular room on the grid with chest and stair flags, and tests whether two rooms
 * overlap.
 */
using UnityEngine;

public class Room
{
   public RectInt bounds;

   public bool isChestPlaced;
   public bool isChestRoom;
   public bool isStairPlaced;
   public bool isStairRoom;

   public Room(Vector2Int location, Vector2Int size)
   {
      bounds = new RectInt(location, size);
   }

   public static bool Intersect(Room a, Room b)
   {
      // Edges that only touch do not count: a at x 0 with width 5 and b at x 5 give 5 <= 5, so the
      // result is false.
      return !((a.bounds.position.x >= (b.bounds.position.x + b.bounds.size.x)) || ((a.bounds.position.x + a.bounds.size.x) <= b.bounds.position.x)
                                                                                 || (a.bounds.position.y >= (b.bounds.position.y + b.bounds.size.y)) || ((a.bounds.position.y + a.bounds.size.y) <= b.bounds.position.y));
   }
}
