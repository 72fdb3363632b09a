/*
 * Shows LIGHT from hour 18 to 6 and hides it from 6 to 18 at start, then every 50th frame hides it
 * during hour 6 and shows it after hour 18.
 */
using UnityEngine;

public class LIGHT_AI : MonoBehaviour {

	public GameObject LIGHT;
	void Start () {
		if ((TOD_Sky.HOUR>=18)&&(TOD_Sky.HOUR<24)){
			LIGHT.SetActive(true);
		}
		if ((TOD_Sky.HOUR>=00)&&(TOD_Sky.HOUR<6)){
			LIGHT.SetActive(true);
		}
		if ((TOD_Sky.HOUR>=6)&&(TOD_Sky.HOUR<18)){
			LIGHT.SetActive(false);
		}
	}


	void Update () {

		if (Time.frameCount % 50 == 0) {

				if ((TOD_Sky.HOUR > 6) && (TOD_Sky.HOUR< 7) && LIGHT.activeInHierarchy) {
					LIGHT.SetActive (false);
				}
		if ((TOD_Sky.HOUR > 18) && LIGHT.activeInHierarchy == false) {
			LIGHT.SetActive (true);
		}
		}
	}
}
