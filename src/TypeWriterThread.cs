using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Types three messages letter by letter, then loads scene 2.
/// </summary>
public class TypeWriterThread: MonoBehaviour
{

	public AudioClip clip1;

	AudioSource sor;
	AudioSource bgs;
	GameObject bgm;

	// Global time between each letter appearance
	float letterPause = 0.2f;
	Text textComp;

	SoundShort s = new SoundShort();
	// We could set a message here or anywhere
	string message = "Am i gonna be Okay?";

	void Start()
	{
		bgm = GameObject.Find("bgmusic");
		bgs = bgm.GetComponent<AudioSource>();
		print("yep");
		// Get the attached text component
		textComp = GetComponent<Text>();
		sor = GetComponent<AudioSource>();
		// Clear existing text
		textComp.text = string.Empty;
		// Call the method coroutine
		StartCoroutine (TypeText ());
		print ("yep");
		// TypeText has already typed its first character before this line runs, so the first loop
		// reads the reassigned message.
		message = "Relax You will be fine.";
	}

	void Update()
	{
	}

	// Our typing effect function.
	IEnumerator TypeText()
	{
		foreach (char letter in message.ToCharArray())
		{
			// Adding each letter one by one
			textComp.text += letter;
			// The extra frame yield adds one frame to each letterPause delay.
			yield return 0;
			// Wait for time equal to letterPause
			yield return new WaitForSeconds(letterPause);
		}
		yield return new WaitForSeconds(1f);
		textComp.text = string.Empty;
		sor.PlayDelayed(2f);
		// Typing spaces acts as a pause, 14 characters times 0.2 seconds plus frames, while the
		// delayed clip plays.
		message = "              ";
		foreach (char letter in message.ToCharArray())
		{
			// Adding each letter one by one
			textComp.text += letter;
			yield return 0;
			// Wait for time equal to letterPause
			yield return new WaitForSeconds(letterPause);
		}

		textComp.text = string.Empty;
		// The last message types twice as fast, at 0.1 seconds per letter.
		letterPause = 0.1f;
		s.play(clip1, GetComponent<AudioSource>());
		message = "Relax You will be fine.";
		foreach (char letter in message.ToCharArray())
		{
			// Adding each letter one by one
			textComp.text += letter;
			yield return 0;
			// Wait for time equal to letterPause
			yield return new WaitForSeconds(letterPause);
		}
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene(2);
	}
}
