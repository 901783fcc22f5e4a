/*
 * Acts as the scene-wide hub reached through the static now field: Awake loads saved coins and,
 * when a dungeon is to be built, seeds Unity's random generator from the saved seed string or a
 * fresh random value. Start then either generates the dungeon with that seed and shows its name
 * and level, removing the title after six seconds, or sets up an empty dungeon holding only the
 * player. Coins persist through PlayerPrefs, and other components hook into its actions and
 * UpdateCall.
 */
using System.Collections;
using Cinemachine;
using TMPro;
using Dungeon.Utility;
using UnityEngine;
using UnityEngine.UI;
using Dungeon.Names;

public class GameState : MonoBehaviour
{
   public static GameState now;
   [SerializeField] bool createDungeon = true;

   [SerializeField] string _seed;

   public Button attackButton;

   [Header("Healthbar")]
   public AnimationCurve changeValueCurve;

   int coins;
   [Header("Coins")]
   public TextMeshProUGUI coinText;

   public TextMeshProUGUI dungeonLevelText, dungeonNameText;
   public GameObject dungeonTitle;

   public AnimationCurve ease;

   [Header("Item Animations")]
   public AnimationCurve itemDropCurve;

   public AnimationCurve itemCollectCurve;
   public float itemDropTime, itemCollectTime;
   [Header("Player Animations")]
   public AnimationCurve itemEquipCurve;

   public Sprite PlayerDeathSprite;
   public float itemEquipTime;

   public AnimationCurve itemZoomCurve;

   public Joystick joystick;

   public System.Action<Dungeon.Entity.Enemy> OnEnemyDeath;
   public System.Action<Dungeon.Entity.Enemy> OnEnemyHit;
   public System.Action OnPlayerDeath;
   public System.Action PlayerDamage;

   public GameObject player;

   [HideInInspector] public bool PlayerDead;

   [HideInInspector] public int seed;

   [Header("General")]
   public float time;

   public System.Action UpdateCall;

   public AnimationCurve weaponCurve;

   void Awake()
   {
      // A second instance logs an error but still replaces now.
      if (now) Debug.LogError("There can't be more than one Game State in a scene");
      now = this;

      #region Save Stuff

      //save data loading 
      if (PlayerPrefs.HasKey("dungeon.coins"))
      {
         coins = PlayerPrefs.GetInt("dungeon.coins");
      }

      // Coins are loaded before this return, so they are restored even when no dungeon is built.
      if (!createDungeon) return;
      if (!PlayerPrefs.HasKey("seed"))
      {
         seed = Random.Range(int.MinValue, int.MaxValue);
      }
      else
      {
         seed = Utility.stringToSeed(PlayerPrefs.GetString("seed"));
      }

      // From here on, Random draws repeat for the same seed.
      Random.InitState(seed);

      #endregion
   }

   void Start()
   {
      coinText.SetText(coins.ToString());

      if (createDungeon == false)
      {
         DungeonGeneration.Dungeon = new DungeonGeneration();
         // Passing null settings leaves the data's rooms and grid null; only the player is set.
         DungeonGeneration.Dungeon.data = new DungeonData(null);
         DungeonGeneration.Dungeon.data.player = player;
      }

      else
      {
         string name = DungeonNames.getName();
         Debug.Log(name);

         DungeonGeneration.Dungeon.GenerateDungeon(name, seed);

         dungeonNameText.SetText(name);
         dungeonLevelText.SetText(DungeonGeneration.Dungeon.data.level.ToString());

         StartCoroutine(DeleteTitle());
      }
   }

   void Update()
   {
      UpdateCall?.Invoke();
   }

   IEnumerator DeleteTitle()
   {
      yield return new WaitForSeconds(6f);
      Destroy(dungeonTitle);
   }

   public void AddCoins(int value)
   {
      coins += value;
      // Saving on each change keeps the stored total in step with the displayed one.
      PlayerPrefs.SetInt("dungeon.coins", coins);
      coinText.SetText(coins.ToString());
   }
}
