// Stand-in for NGUI's TypewriterEffect: types its UILabel's text in over time, charsPerSecond
// characters a second with a pause of delayOnNewLine at each new line. fadeInTime after the last
// character it is done and raises AppCount.FinishTypeing. It takes the label's text on its first
// Update, not before.
using UnityEngine;

public class TypewriterEffect : MonoBehaviour {
	public int charsPerSecond = 20;
	public float fadeInTime;
	public float delayOnNewLine;
	string fullText;
	int typed;
	float last;
	bool finished;

	void Update () {
		UILabel label = GetComponent<UILabel> ();
		if (fullText == null) {
			fullText = label.text;
			last = Time.time;
		}
		if (finished) {
			return;
		}
		while (typed < fullText.Length && Time.time >= Due ()) {
			last = Due ();
			typed++;
		}
		label.text = fullText.Substring (0, typed);
		if (typed == fullText.Length && Time.time >= last + fadeInTime) {
			finished = true;
			AppCount.FinishTypeing = true;
		}
	}

	// The first character comes at once, each next one 1/charsPerSecond later, delayOnNewLine more
	// after a new line; read each time, so a change of rate takes effect at once.
	float Due () {
		if (typed == 0) {
			return last;
		}
		return last + 1f / charsPerSecond + (fullText [typed - 1] == '\n' ? delayOnNewLine : 0f);
	}
}
