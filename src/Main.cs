/*
 * Runs a three-choice listening quiz. New picks a correct index and two other distinct indices,
 * shuffles them across the three buttons' labels, and loads the matching clip. The play flag
 * blocks replays until Stop clears it. Check colours the answers, then schedules the next round.
 */
using UnityEngine;
using UnityEngine.UI;

public class Main : MonoBehaviour {

	public AudioClip[] Musik;
	public AudioSource Player;
	public GameObject[] Button;
	bool play = false;
    string[] Lander = { "Afrikaans", "Albanisch", "Arabisch", "Bengalisch", "Bosnisch", "Chinesisch", "Dänisch", "Deutsch", "Englisch", "Estnisch", "Finnisch", "Französisch", "Griechisch", "Hindi", "Isländisch", "Italienisch", "Japanisch", "Koreanisch", "Niederländisch", "Norwegisch", "Polnisch", "Portugisisch", "Rumänisch", "Russisch", "Spanisch", "Thailändisch", "Türkisch", "Ungarisch", "Walisisch" };
	int[] Clips = new int[3];
	int correct;

	/// <summary>
	/// Holding play true makes the Play call at the end of New return early, so the first round
	/// does not start playback by itself.
	/// </summary>
	void Start() {
		play = true;
		New();
		play = false;
	}

	public void Play() {
		if (play) {
			return;
		}
		play = true;
		Player.Play();
		// Stop clears play 0.2 seconds after the clip ends, so Play can then be called again.
		Invoke("Stop", Musik[correct].length + 0.2f);
	}

	void New() {
		Button[0].GetComponent<Image>().color = Color.white;
		Button[1].GetComponent<Image>().color = Color.white;
		Button[2].GetComponent<Image>().color = Color.white;
		// Random.value lies in 0..1, so this gives 0..28, one per name in Lander. The ends are
		// half as likely, since only half-width intervals round to them.
		correct = Mathf.RoundToInt(Random.value * 28);
		Clips[0] = correct;
		Clips[1] = correct;
		Clips[2] = correct;
		while (Clips[1] == correct) {
			Clips[1] = Mathf.RoundToInt(Random.value * 28);
		}
		while (Clips[2] == correct || Clips[2] == Clips[1]) {
			Clips[2] = Mathf.RoundToInt(Random.value * 28);
		}
		// Six random swaps among the three slots. The two slots picked may be the same, which
		// leaves the order unchanged.
		for (int i = 0; i < 6; i++) {
			int x = Mathf.RoundToInt(Random.value * 2);
			int swap = Clips[x];
			int b = Mathf.RoundToInt(Random.value * 2);
			Clips[x] = Clips[b];
			Clips[b] = swap;
		}
		Debug.Log(Clips[0] + " " + Clips[1] + " " + Clips[2] + " " + correct);
		Player.clip = Musik[correct];
		Button[0].transform.GetChild(0).gameObject.GetComponent<Text>().text = Lander[Clips[0]];
		Button[1].transform.GetChild(0).gameObject.GetComponent<Text>().text = Lander[Clips[1]];
		Button[2].transform.GetChild(0).gameObject.GetComponent<Text>().text = Lander[Clips[2]];
		Play();
	}

	void Stop() {
		play = false;
	}

	public void Check(int r) {
		if (Clips[r] == correct) {
			Button[r].GetComponent<Image>().color = Color.green;
		} else {
			Button[r].GetComponent<Image>().color = Color.red;
			if (Clips[0] == correct) {
				Button[0].GetComponent<Image>().color = Color.green;
			} else if (Clips[1] == correct) {
				Button[1].GetComponent<Image>().color = Color.green;
			} else if (Clips[2] == correct) {
				Button[2].GetComponent<Image>().color = Color.green;
			}
		}
		Player.Stop();
		play = false;
		// Drops any pending Stop so it cannot fire during the next round.
		CancelInvoke();
		Invoke("New", 1.2f);
	}

}
