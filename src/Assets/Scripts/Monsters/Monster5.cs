using UnityEngine;
using System.Collections;

[System.Serializable]	//Make variables show up in editor
public class Monster5 : Monster {

	public bool isVisible;
	public float clock;
	public int blinkCounter;

	//Initialize Monster 5, a variation of Monster3. 
	//This monster, as well as its stationary projectile, blinks in and out of existance.
	public override void init (Character c) {
		base.init(c);
		isVisible = true;
		clock = 0;
		blinkCounter = 0;
		health = 2;
		model.GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/magician", typeof(Texture2D)) as Texture2D;
	}
	
	//In this condition, a monster cannot die while blinked out. This is kind of confusing, but the new game mechanic.
	public override IEnumerator hurt(){
		// While blinked out, hits are ignored, so it cannot be hurt or killed.
		if(isVisible)StartCoroutine(base.hurt());
		yield break;
	}
	
	//This monster will blink in and out of existance once every three seconds.
	//Play a sound as well.
	public override void blink(){
		// The window opens for 0.1 s every 3 s of clock. blinkCounter caps the toggles at clock/3.
		if(clock % 3 < .1f && clock/3 > blinkCounter){
			if(isVisible) {
				vip1Sound.Play();
				isVisible = false;
				blinkCounter++;
				// Only alpha changes; the collider stays on, so hurt() gates hits on isVisible.
				Color hidden = model.GetComponent<Renderer>().material.color;
				hidden.a = 0;
				model.GetComponent<Renderer>().material.color = hidden;
			}
			else {
				vip2Sound.Play();
				isVisible = true;
				blinkCounter++;
				Color shown = model.GetComponent<Renderer>().material.color;
				shown.a = 1;
				model.GetComponent<Renderer>().material.color = shown;
			}
		}
	}
	
	//Call the blink() function
	public override void Update(){
		base.Update();
		clock += Time.deltaTime;
		blink();
	}

}
