using UnityEngine;

/// <summary>
/// A zombie's voice. rendererfindscript calls these every frame while the zombie is seen, so a
/// clip that is already playing is not started again.
/// </summary>
public class audiosscript : MonoBehaviour {

	public AudioClip scream;
	public AudioClip cough;
	public AudioClip thick;
	public AudioClip femalezombie;

	public void screamsound(){
		play(scream);
	}
	public void coughsound(){
		play(cough);
	}
	public void thicksound(){
		play(thick);
	}
	public void femalezombiesound(){
		play(femalezombie);
	}

	void play(AudioClip clip){
		AudioSource source=gameObject.GetComponent<AudioSource>();
		if(source.clip==clip && source.isPlaying){
			return;
		}
		source.clip=clip;
		source.Play();
	}
}
