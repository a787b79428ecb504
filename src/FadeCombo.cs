/*
 * Fades this object's material alpha one step per frame, then destroys the object.
 */
using UnityEngine;
using System.Collections;

public class FadeCombo : MonoBehaviour {

 	void Start () {
      StartCoroutine ("Fade");
    }

   IEnumerator Fade() {
       // Counting down from 4.5 by 0.1, the loop lasts about 45 frames.
       for (float f = 4.5f; f >= 0; f -= 0.1f) {
           Color c = renderer.material.color;
           c.a = f;
           renderer.material.color = c;
           yield return null;
       }

       DestroyObject(gameObject);
   }
}
