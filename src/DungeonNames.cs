/*
 * Builds a name from one of three adjectives and one of three nouns.
 */
using UnityEngine;

namespace Dungeon.Names
{
   public static class DungeonNames
   {
      public static string getName()
      {
         return "The " + new[] { "Dark", "Sunken", "Silent" }[Random.Range(0, 3)] + " " + new[] { "Crypt", "Halls", "Depths" }[Random.Range(0, 3)];
      }
   }
}
