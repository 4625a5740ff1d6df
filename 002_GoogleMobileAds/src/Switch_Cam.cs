/*
 * Each time this object is enabled, plays a timed camera intro: Cams[0] for 2 s, then Cams[1] and
 * Cams[2] for 1.5 s each, then cameraMain, about 5 s in all. Cams needs at least three entries.
 */
using UnityEngine;
using System.Collections;
using EasyRoads3D;
using System.Collections.Generic;


	public class Switch_Cam : MonoBehaviour
	{	
	
        public GameObject[] Cams;
		public GameObject cameraMain; 


		void OnEnable ()
		{
			StartCoroutine("CamPos");
		}

		IEnumerator  CamPos()
		{
			
				Cams[0].SetActive(true);
				yield return new WaitForSeconds(2);
				Cams[0].SetActive(false);
                Cams[1].SetActive(true);
                yield return new WaitForSeconds(1.5f);
                Cams[1].SetActive(false);
                Cams[2].SetActive(true);
                yield return new WaitForSeconds(1.5f);
                Cams[2].SetActive(false);
			    cameraMain.SetActive(true);
		}


	}
