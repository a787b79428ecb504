/*
 * Keeps a flag telling SpawnBall whether this spawner's trigger touches a Ball or dontspawn
 * object, so balls only appear at free spots; Uncollide re-checks the flag once a second.
 */
using UnityEngine;

public class CanIspawn : MonoBehaviour {

    public bool iscolliding;


    // Use this for initialization
    void Start () {
      iscolliding = false;
      InvokeRepeating("Uncollide",0,1);
    }
  
  void Uncollide(){
    if (iscolliding == true && collider2D == !Physics2D.OverlapPoint(transform.position)){
      iscolliding = false;
    }
  }


   void OnTriggerStay2D(Collider2D other) {

    // Stay fires every physics step while the overlap lasts, so any clear made by Uncollide is set
    // again at once.
    if(other.gameObject.tag=="dontspawn" || other.gameObject.tag=="Ball" ){
        iscolliding = true;
    }
  }
     void OnTriggerExit2D(Collider2D other) {

    if(other.gameObject.tag=="dontspawn" || other.gameObject.tag=="Ball" ){
        iscolliding = false;
    }
  }


}
