// Stand-in for LeanTween: a tween is a component moving its GameObject along a curve.
using System.Collections.Generic;
using UnityEngine;

public class LTDescr : MonoBehaviour
{
   public int id;
   public Vector3 from, to;
   public float time, passed;
   AnimationCurve ease;
   System.Action onComplete;

   public LTDescr setEase(AnimationCurve curve) { ease = curve; return this; }
   public LTDescr setOnComplete(System.Action action) { onComplete = action; return this; }

   void Update()
   {
      float t = (passed += Time.deltaTime) / time;
      // Without setEase, ease is null and this throws; real LeanTween falls back to a linear ease.
      transform.position = t < 1 ? from + (to - from) * ease.Evaluate(t) : to;
      if (t < 1) return;
      Destroy(this);
      onComplete?.Invoke();
   }
}

public static class LeanTween
{
   static List<LTDescr> tweens = new();

   public static LTDescr move(GameObject target, Vector3 to, float time)
   {
      LTDescr tween = target.AddComponent<LTDescr>();
      (tween.id, tween.from, tween.to, tween.time) = (tweens.Count, target.transform.position, to, time);
      tweens.Add(tween);
      return tween;
   }

   public static void cancel(int id) => Object.Destroy(tweens[id]);
}
