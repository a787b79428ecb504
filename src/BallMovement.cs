using UnityEngine;

public class BallMovement : MonoBehaviour {

		// Use this for initialization
		void Start () {
			Pushmovement();
		}
		
		void Pushmovement(){
			// Integer overload excludes the max, so each force part is 80 to 99.
			float i = Random.Range(80,100);
    
    		float j = Random.Range(80,100);

    		float k = Random.Range(0,4);
    
    		float l = Random.Range(0,4);


    

    		// k of 2 or 3 gives -1, so left and right are even odds.
    		if ( k >= 2f ){

      		k = -1f;

    		}


    		else { 

      		k = 1f;

    		}

    

    		// Only l = 1 flips the sign, a one-in-four chance.
    		if ( l == 1f ){

      		l= -1f;

    		}


    		else { 

      		l = 1f;
    		}


    
    //impulse
    rigidbody2D.AddForce(new Vector2(i*k, j*l));

  		}

		
}
