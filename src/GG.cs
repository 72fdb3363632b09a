/*
 * At start, loads the asset bundle at Bundle/CITY under the data path, loads its GameObject CITY
 * asynchronously and instantiates it once ready.
 */
using UnityEngine;
using System.Collections;

public class GG : MonoBehaviour {


	void Start () {
		StartCoroutine(NewLoadBGElement());
	}

	
	IEnumerator NewLoadBGElement() {
		
		string path = Application.dataPath + "/Bundle/CITY";
		
		AssetBundle ab = AssetBundle.CreateFromFile(path);
		AssetBundleRequest abr = ab.LoadAsync("CITY",typeof(GameObject));
		yield return abr;
		
		Instantiate(abr.asset);
		
	}
	

}
