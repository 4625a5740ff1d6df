/*
 * When this object enters a trigger, plays a one-off rider animation on firstChild's Animator and
 * then returns to the riding loop. The trigger's name picks the clip: Left or Right picks a bend,
 * and Acrobe picks one of four outcomes at random. Every branch schedules DisableAnim for 1.2
 * seconds later.
 */
using UnityEngine;

public class TiltAnimationScript : MonoBehaviour {

	public Transform firstChild ;
	public int rand;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
	// The integer overload of Random.Range excludes its maximum, so rand is 0 to 3, one value per
	// case in the Acrobe branch. It is drawn on every trigger, even when unused.
	rand = Random.Range(0, 4);
		if(firstChild != null)
		{	
			if(other.GetComponent<Collider>().name.Contains ( "Left" ))
			{
			
					firstChild.GetComponent<Animator>().SetBool( "RideLoop_Medium_01" , false);
					firstChild.GetComponent<Animator>().SetBool( "LeftBend_02" , true);
					    Invoke("DisableAnim",1.2f);
			}
			// The name checks are independent ifs, so a name containing both Left and Right sets
			// both bend flags.
			if(other.GetComponent<Collider>().name.Contains ( "Right" ))
			{
			
					firstChild.GetComponent<Animator>().SetBool( "RideLoop_Medium_01" , false);
					firstChild.GetComponent<Animator>().SetBool( "RightBend_02" , true);
					Invoke("DisableAnim",1.2f);
			}
			
			if(other.GetComponent<Collider>().name.Contains ( "Acrobe" ))
			{
				firstChild.GetComponent<Animator>().SetBool( "RideLoop_Medium_01" , false);
				if(rand == 0){
				firstChild.GetComponent<Animator>().SetBool( "Acrobat_02" , true);}
				if(rand == 1){
				firstChild.GetComponent<Animator>().SetBool( "Acrobat_03" , true);}
				if(rand == 2){
				firstChild.GetComponent<Animator>().SetBool( "Disappointment_01" , true);}
				if(rand == 3){
				// Case 3 switches the loop straight back on, so no trick plays.
				firstChild.GetComponent<Animator>().SetBool( "RideLoop_Medium_01" , true);}
				
				
					Invoke("DisableAnim",1.2f);
			}
			
		}

	}
	
	/// <summary>
	/// Clears every flag any branch may have set and turns the loop back on, so the Animator
	/// returns to riding whichever clip played.
	/// </summary>
	void DisableAnim()
	{
	
	firstChild.GetComponent<Animator>().SetBool( "Acrobat_02" , false);
	firstChild.GetComponent<Animator>().SetBool( "Acrobat_03" , false);
	firstChild.GetComponent<Animator>().SetBool( "Disappointment_01" , false);		
	firstChild.GetComponent<Animator>().SetBool( "LeftBend_02" , false);
	firstChild.GetComponent<Animator>().SetBool( "RightBend_02" , false);	
	firstChild.GetComponent<Animator>().SetBool( "RideLoop_Medium_01" , true);
	
	}
}
