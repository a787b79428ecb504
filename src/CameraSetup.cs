using UnityEngine;

public class CameraSetup : MonoBehaviour {
		
		// Use this for initialization
		void Start () {
			
			
			
			
			// Gra jest zbudowana dla rozdzielczoci 1024x512, gdzie 100 pikseli to tyle samo co 1 jednostka w Unity.
			
			
			float Projectx = 1024;
			float Projecty = 512;
			int sztucznetyle = 100;
			
			float projectratio =  Projectx / Projecty;
			float screenratio = (float)Screen.width / Screen.height;
			
			
			// Screens at least as wide as 2:1 keep the full 512-pixel height.
			if (screenratio >= projectratio) {
				Camera.main.orthographicSize= (Projecty/2) / sztucznetyle;
			} else {
				// Narrower screens get a taller view so the width still fits; 4:3 gives 2.56 * 1.5
				// = 3.84.
				float os = projectratio / screenratio;
				Camera.main.orthographicSize= ((Projecty/2) / sztucznetyle) * os;
			}
			
			
		}
		
}
