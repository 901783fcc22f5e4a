/*
 * Declares the enemy component, which adds nothing to MonoBehaviour.
 */
using UnityEngine;

namespace Dungeon.Entity
{
   public class Enemy : MonoBehaviour
   {
   }
}
