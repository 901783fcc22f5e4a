/*
 * Runs the menu camera and then the game outside the engine: optional command-line arguments save
 * a seed and a coin count, the camera runs alone for three seconds, its transition callback builds
 * the game state, and camera, dungeon and coin values are printed before and after adding five
 * coins.
 */
using TMPro;
using UnityEngine;

public static class Program
{
   public static CameraScroll BuildMenu()
   {
      CameraScroll camera = new GameObject().AddComponent<CameraScroll>();
      camera.curve = new();
      (camera.minBounds, camera.maxBounds, camera.Min, camera.Max, camera.time) = (new(-9, -5), new(9, 5), 2, 6, 1.5f);
      return camera;
   }

   public static GameState BuildGame()
   {
      GameState game = new GameObject().AddComponent<GameState>();
      (game.coinText, game.dungeonNameText, game.dungeonLevelText, game.dungeonTitle) = (new(), new(), new(), new());
      return game;
   }

   static void Main(string[] args)
   {
      if (args.Length > 0) PlayerPrefs.SetString("seed", args[0]);
      // int.Parse throws when the second argument is not a whole number.
      if (args.Length > 1) PlayerPrefs.SetInt("dungeon.coins", int.Parse(args[1]));
      CameraScroll camera = BuildMenu();
      MonoBehaviour.Run(3);
      Debug.Log(camera.transform.position);
      GameState game = null;
      camera.Transition(() => game = BuildGame());
      MonoBehaviour.Run(1.1f);
      DungeonData data = DungeonGeneration.Dungeon.data;
      Debug.Log($"y {camera.transform.position.y}, level {data.level}, rooms {data.rooms.Count}, edges {data.selectedEdges.Count}, coins {game.coinText.text}");
      game.AddCoins(5);
      MonoBehaviour.Run(6);
      Debug.Log($"coins {game.coinText.text}, title {(bool)game.dungeonTitle}");
   }
}
