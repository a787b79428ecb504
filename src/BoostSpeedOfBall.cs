/*
 * Keeps the ball at constantSpeed each frame by rescaling its velocity's direction.
 */
using UnityEngine;

public class BoostSpeedOfBall : MonoBehaviour {

    public float constantSpeed = 2.3f;

  void LateUpdate () {

    rigidbody2D.velocity = constantSpeed * rigidbody2D.velocity.normalized;


    // A stopped ball normalizes to zero, so without this kick to the right it would never move
    // again.
    if ( rigidbody2D.velocity == new Vector2(0,0)){

      rigidbody2D.velocity = constantSpeed*Vector3.right;

    }
    
  }
}
