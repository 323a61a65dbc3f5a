/*
 * Holds the game's sound effect and music sources, assigned in the inspector. Other scripts reach
 * them through the static instance and play them, for example SoundManager.instance.rear.Play().
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance;
	public AudioSource rear, jump, stop, walk, trot, gallop, star, skrzynia, flame, flame2, plusk, bite, drink, hit0, hit1, hit2, hit4, boarHit, woolfHit, mummyHit, muzyka, diament, hitGround, questElem, change, goatHappy, eleHappy, cowHappy, woolfHowling, goatAttack;
	public AudioSource bagOpen, buttons, info, tradeCoins, tradeGems, audioPot, audioRune, audioKlucz, audioLeather, audioTusk, audioFist, rain, winter, metin0, metin2, metin3, metinDrop, metinDown, getBag;
	public AudioSource boarAtack, woolfAtack, mummyAtack;

	void Awake() {
		// Awake runs before any Start, so scripts that read instance in Start find it set. A
		// second SoundManager would replace the first.
		instance = this;
	}

}
