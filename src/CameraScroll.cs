/*
 * Keeps the object wandering: Init picks a random target, tweens there and calls itself again when
 * the tween ends, while Transition breaks that chain and slides the object to y -20 before running
 * a callback.
 */
using Dungeon.Utility;
using UnityEngine;

public class CameraScroll : MonoBehaviour
{
   int _id;
   Vector3 _nextMovement;

   public AnimationCurve curve;

   public Vector2 maxBounds;
   public float Max;
   public float Min;
   public Vector2 minBounds;
   public float time;

   void Start()
   {
      Init();
   }

   public void Transition(System.Action cb)
   {
      // Cancelling the stored tween keeps its completion from calling Init, so wandering does not
      // resume.
      LeanTween.cancel(_id);
      LeanTween.move(gameObject, new Vector2(transform.position.x, -20), 1f).setEase(curve).setOnComplete(() =>
      {
         cb();
      });
   }

   void Init()
   {
      PickNewPoint();

      _id = LeanTween
            .move(gameObject, _nextMovement, time)
            .setEase(curve)
            .setOnComplete(() =>
            {
               Init();
            }).id;
   }

   void PickNewPoint()
   {
      Vector2 p = _nextMovement;
      // Runs at least once, as p starts equal to the target; retries while the new target lies
      // within Min of the old one.
      while ((p - VectorConverter.Vector3ToVector2(_nextMovement)).sqrMagnitude <= Min * Min)
      {
         _nextMovement = transform.position + VectorConverter.Vector2ToVector3(Utility.GetRandomDir()) * Random.Range(Min, Max);

         _nextMovement = new Vector2(Mathf.Clamp(_nextMovement.x, minBounds.x, maxBounds.x), Mathf.Clamp(_nextMovement.y, minBounds.y, maxBounds.y));
      }
   }
}
