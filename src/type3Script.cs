/*
 * Animates an icon with two sparks around it. MGIcon pulses between scale 0.7 and 1 every half
 * second, while the two sparks trace a rectangle in opposite directions. Start fixes the reference
 * point from this object's position. Each moveTo step tweens both sparks and schedules the next
 * step, and moveTo4 returns to moveTo1.
 */
using UnityEngine;

public class type3Script : MonoBehaviour {
	public GameObject type3Spark1;
	public GameObject type3Spark2;
	public GameObject MGIcon;
	private float sparkMoveSpeed;
	private float posX;
	private float posY;
	// Use this for initialization
	void Start () {
		posX = this.transform.position.x;
		// posY sits 0.9 below the object. With the object at y 2, posY is 1.1, so the sparks move
		// between heights 1.58 and 2.35.
		posY = this.transform.position.y - 0.9f;
		print ("pos::" + posX + "::" + posY);
		scaleOut ();
		// Must be set before moveTo1 reads it. Otherwise it is still 0, and the first tweens and
		// Invoke delay would be zero.
		sparkMoveSpeed = 1;
		moveTo1 ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}







	
	public void scaleIn()
	{
		Invoke ("scaleOut", 0.5f);
		iTween.ScaleTo (MGIcon, iTween.Hash ("x", 1, "y", 1, "time", 0.5f,"easetype", iTween.EaseType.linear));
	}
	public void scaleOut()
	{
		Invoke ("scaleIn", 0.5f);
		iTween.ScaleTo (MGIcon, iTween.Hash ("x", 0.7f, "y", 0.7f, "time", 0.5f,"easetype", iTween.EaseType.linear));
	}
	
	
	
	
	
	

	
	public void moveTo1()
	{
		// Horizontal legs take sparkMoveSpeed, 1 second, and vertical legs take half that. Each
		// Invoke delay matches its tween time, so a step starts as the previous tween ends.
		Invoke ("moveTo2", sparkMoveSpeed);
		// Spark1 heads to posX-1.18 while spark2 heads to posX+1.13. moveTo3 swaps the two
		// targets.
		iTween.MoveTo (type3Spark1, iTween.Hash ("x", posX-1.18f, "time", sparkMoveSpeed,"easetype", iTween.EaseType.linear));
		iTween.MoveTo (type3Spark2, iTween.Hash ("x", posX+1.13f, "time", sparkMoveSpeed,"easetype", iTween.EaseType.linear));
	}	
	public void moveTo2()
	{
		Invoke ("moveTo3", sparkMoveSpeed/2);
		// Both sparks share the same height, posY+0.48 here and posY+1.25 in moveTo4.
		iTween.MoveTo (type3Spark1, iTween.Hash ("y", posY+0.48f, "time", sparkMoveSpeed/2,"easetype", iTween.EaseType.linear));
		iTween.MoveTo (type3Spark2, iTween.Hash ("y", posY+0.48f, "time", sparkMoveSpeed/2,"easetype", iTween.EaseType.linear));
	}
	public void moveTo3()
	{
		Invoke ("moveTo4", sparkMoveSpeed);
		iTween.MoveTo (type3Spark1, iTween.Hash ("x", posX+1.13f, "time", sparkMoveSpeed,"easetype", iTween.EaseType.linear));
		iTween.MoveTo (type3Spark2, iTween.Hash ("x", posX-1.18f, "time", sparkMoveSpeed,"easetype", iTween.EaseType.linear));
	}
	public void moveTo4()
	{
		Invoke ("moveTo1", sparkMoveSpeed/2);
		iTween.MoveTo (type3Spark1, iTween.Hash ("y", posY+1.25f, "time", sparkMoveSpeed/2,"easetype", iTween.EaseType.linear));
		iTween.MoveTo (type3Spark2, iTween.Hash ("y", posY+1.25f, "time", sparkMoveSpeed/2,"easetype", iTween.EaseType.linear));
	}
}
