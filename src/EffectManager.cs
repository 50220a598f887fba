/*
 * Loads effect prefabs by name from Resources/Effect and parents them under this object. A
 * coroutine can remove them after a delay. Awake publishes the instance in the static I.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectManager : MonoBehaviour
{
	public static  EffectManager I;

	void Awake()
	{
		EffectManager.I = this;
	}

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}

	public  void AddEffect(string name ,Vector3 pos , float timeout = -1, bool is_local =true)
	{




		// The literal name "null" means no effect is spawned.
		if(name =="null")
		{
			return;

		}
		GameObject g  =Instantiate(Resources.Load("Effect/"+name)) as GameObject;
		g.transform.parent =this.transform;
		g.transform.localScale = Vector3.one;
		if(is_local)
		{


			g.transform.localPosition = pos;
		}else{

			g.transform.position = pos;
		}
		// With the default -1 or any value of zero or below, the effect stays until it is
		// destroyed elsewhere.
		if(timeout>0)
		{
			StartCoroutine(autodelete(g, timeout));
		}



	}



	IEnumerator autodelete(GameObject g , float timeout)
	{

		yield return new WaitForSeconds(timeout);
		Destroy(g.gameObject);
	}


}
