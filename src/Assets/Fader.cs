using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

// Fades the screen in, loads a level and fades out again, one step after the other:
// Fader.Instance.FadeIn(1f).LoadLevel("Scene").FadeOut(1f);
public class Fader : MonoBehaviour
{
	private static Fader instance;
	private readonly Queue<IEnumerator> steps = new Queue<IEnumerator>();
	private bool running;

	// 0 = scene visible, 1 = screen black.
	public float alpha;

	public static Fader Instance {
		get {
			if (!instance) {
				instance = new GameObject("Fader").AddComponent<Fader>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}

	public Fader FadeIn(float time) { return Then(Fade(1f, time)); }

	public Fader FadeOut(float time) { return Then(Fade(0f, time)); }

	public Fader LoadLevel(string name) { return Then(Load(name)); }

	private Fader Then(IEnumerator step) {
		steps.Enqueue(step);
		if (!running) {
			running = true;
			StartCoroutine(Run());
		}
		return this;
	}

	private IEnumerator Run() {
		while (steps.Count > 0) {
			IEnumerator step = steps.Dequeue();
			while (step.MoveNext()) {
				yield return step.Current;
			}
		}
		running = false;
	}

	private IEnumerator Fade(float target, float time) {
		float start = alpha;
		for (float t = 0; t < time; t += Time.deltaTime) {
			alpha = start + (target - start) * t / time;
			yield return null;
		}
		alpha = target;
	}

	private IEnumerator Load(string name) {
		SceneManager.LoadScene(name);
		yield return null;
	}
}
