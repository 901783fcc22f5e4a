/*
 * Provides a random unit direction, a text hash for seeds, conversions between 2D and 3D vectors
 * with z set to 0, and a grid indexed by cell positions shifted by an offset.
 */
using System.Linq;
using UnityEngine;

namespace Dungeon.Utility
{
   public static class Utility
   {
      public static Vector2 GetRandomDir()
      {
         float angle = Random.Range(0f, 2f * System.MathF.PI);
         return new(System.MathF.Cos(angle), System.MathF.Sin(angle));
      }

      // The same seed for the same text in every run.
      public static int stringToSeed(string text) => text.Aggregate(17, (seed, c) => seed * 31 + c);
   }

   public static class VectorConverter
   {
      public static Vector2 Vector3ToVector2(Vector3 v) => new(v.x, v.y);

      public static Vector3 Vector2ToVector3(Vector2 v) => new(v.x, v.y, 0);
   }

   public class Grid<T>
   {
      T[,] cells;
      Vector2Int offset;

      public Grid(Vector2Int size, Vector2Int offset, float tilingSize)
      {
         cells = new T[size.x, size.y];
         this.offset = offset;
      }

      public T this[Vector2Int pos]
      {
         // With offset (-5, -5), cell (0, 0) maps to cells[5, 5]; positions below offset or at
         // offset plus size or beyond throw.
         get => cells[pos.x - offset.x, pos.y - offset.y];
         set => cells[pos.x - offset.x, pos.y - offset.y] = value;
      }
   }
}
