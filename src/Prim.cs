using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Prim
{
   public class Edge
   {
      public Room u, v;
   }

   // From the first room on, adds the shortest edge (corner to corner) to a room not yet joined.
   public static HashSet<Edge> MinimumSpanningTree(List<Room> rooms)
   {
      HashSet<Edge> tree = new();
      while (tree.Count < rooms.Count - 1)
      {
         List<Room> joined = tree.Select(edge => edge.v).Append(rooms[0]).ToList();
         tree.Add(joined.SelectMany(u => rooms.Except(joined).Select(v => new Edge { u = u, v = v }))
            .OrderBy(edge => ((Vector2)edge.u.bounds.position - edge.v.bounds.position).sqrMagnitude).First());
      }

      return tree;
   }
}
