/*
 * Plays the game's clips through two AudioSources, effects on sound and background music on music,
 * and keeps one instance alive across scene loads. Each frame it mutes both sources while paused.
 * Otherwise it copies the saved sound and Music settings into their volumes, so a change to those
 * settings takes effect on the next frame.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource sound;
	public AudioSource music;
	public AudioClip backgroundmusic,fire,buttonclick,tankenginesound,rotationsound,explosion,enemyexplosion;
	public AudioClip bulletaddition, purchasedsound, enemybulletthus,victorysound;
	void Start () {
        
    }

    /// <summary>
    /// Shared by every instance: the first instance to wake keeps its GameObject across scene loads
    /// and sets this flag, and any later instance destroys its own GameObject.
    /// </summary>
    static bool objCreated = false;
    void Awake()
    {
        if (objCreated == false)
        {
            DontDestroyOnLoad(this.gameObject);
            objCreated = true;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
	// Update is called once per frame
	void Update () {
		if (GameRecord.isGamePause == true)
        {
            sound.volume = 0;
            music.volume = 0;
        }else
        {
            music.volume = GameRecord.Music;
            sound.volume = GameRecord.sound;
        }

	}

    public void Sounds()
    {
      

    }
    public void Musics()
    {

        

    }
    public void BackGroundfunc()
    {

    }

    public void Firefunc()
    {
        sound.PlayOneShot(fire);
        // Each effect method plays its clip on the shared sound source with PlayOneShot, so
        // overlapping clips mix. It then sets that source's loop flag, which stays as set for
        // later calls.
        sound.loop = false;
    }
	public void Tankenginefunc()
	{
		sound.PlayOneShot (tankenginesound);
		sound.loop = true;
	}
	public void Rotationfunc()
	{
		sound.PlayOneShot (rotationsound);
		sound.loop = false;
	}
	public void Explosionfunc()
	{
		sound.PlayOneShot (explosion);
		sound.loop = false;
	}
    public void OnButtonClick()
    {
        sound.PlayOneShot(buttonclick);
        sound.loop = false;
    }
	public void PlayMusic()
	{
		// Background music goes through the music source, so the music setting sets its volume.
		music.PlayOneShot (backgroundmusic);
	}
	public void enemybulletexplosion()
	{
		sound.PlayOneShot (enemyexplosion);

		sound.loop = false;
	}
    public void bulletcashing()
    {
        sound.PlayOneShot(bulletaddition);

        sound.loop = false;
    }
    public void purchased()
    {
        sound.PlayOneShot(purchasedsound);

        sound.loop = false;
    }
    public void enemybulletfired()
    {
        sound.PlayOneShot(enemybulletthus);

        sound.loop = false;
    }
    public void finished()
    {
        sound.PlayOneShot(victorysound);

        sound.loop = false;
    }

}
