using UnityEngine;

public class BallMovement : MonoBehaviour {

		// Use this for initialization
		void Start () {
			Pushmovement();
		}
		
		void Pushmovement(){
			// Integer overload excludes the max, so each force part is 80 to 99.
			float forceX = Random.Range(80,100);
    
    		float forceY = Random.Range(80,100);

    		float signX = Random.Range(0,4);
    
    		float signY = Random.Range(0,4);


    

    		// signX of 2 or 3 gives -1, so left and right are even odds.
    		if ( signX >= 2f ){

      		signX = -1f;

    		}


    		else { 

      		signX = 1f;

    		}

    

    		// Only signY = 1 flips the sign, a one-in-four chance.
    		if ( signY == 1f ){

      		signY= -1f;

    		}


    		else { 

      		signY = 1f;
    		}


    
    //impulse
    rigidbody2D.AddForce(new Vector2(forceX*signX, forceY*signY));

  		}

		
}
