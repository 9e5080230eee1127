using UnityEngine;

//Monster3 sneaker class.
//Tries to circle behind the character. When it has enough time and gets an opportunity, it will lunge at the player. 
//After a duration of time or points, it returns to avoid the player.

[System.Serializable]	//Make variables show up in editor
public class Monster6 : Monster {

	public bool lunging;
	public float lungeTimer;
	
	public Monster6() {
		
	}
	
	//Using the superclass init method
	//Make sure to initialize all of these variables
	public override void init (Character c) {
		base.init(c);
		health = 1;
		moveSpeed = 2;
		lunging = false;
		lungeTimer = 0;
		model.GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/sneaker", typeof(Texture2D)) as Texture2D;
	}
	
	//If the monster is already lunging, move forwards and increase lungeTimer.
	//If lungeTimer is less than 2 seconds, attack the hero if close enough.
	//This prevents the monster from lunging into a wall and not having time to come back around
	//Stop lunging otherwise.

	//If the monster is not lunging, circle behind the hero.
	//Start lunging if the correct circumstances occur. 
	public override void act () {
		float distance = distanceToHero();
		// A lunge starts only when the angle is within 20 degrees of 180 and the distance is 3.9
		// to 4.1, with a 3% chance per frame.
		if(heroAngle() > 160 && heroAngle() < 200)	{
			if(distance < 4.1f && distance > 3.9f) {
				if(Random.value > .97f) {
					lunging = true;
				}
			}
		}
		if(lunging){
			move(2);
			lungeTimer += Time.deltaTime;
		}
		else circleBehind();
		// && binds first, so this is (close and lunging) or a lunge older than 2 s. The distance
		// was measured before this frame's move.
		if(distance < 1 && lunging || lungeTimer > 2)	{
			simpleMelee();
			lunging = false;
			lungeTimer = 0;
		}
	}
	
	//Monster circle behind funciton. Move away from the hero (increasing distance eventually) while staying facing them.
	public override void circleBehind() {
		if(heroAngle() < 180) moveRight();
		if(heroAngle() >= 180) moveLeft();
		turnToHero(1.5f);
		
		// Holding near 4 units keeps it in the 3.9 to 4.1 band that act() needs to start a lunge.
		if(distanceToHero() > 4) move();
		else moveBack(.5f);
	}
}
