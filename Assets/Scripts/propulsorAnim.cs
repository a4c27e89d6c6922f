/*
 * Repeatedly bursts two particle emitters. While puede is true, FixedUpdate starts one gas
 * coroutine, which emits for 0.4 to 3 seconds, pauses for 1 or 2 whole seconds and then sets puede
 * again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class propulsorAnim : MonoBehaviour
{
	public ParticleSystem part1;

	public ParticleSystem part2;

	public bool puede;

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		if (puede)
		{
			StartCoroutine(gas());
			puede = false;
		}
	}

	public virtual IEnumerator gas()
	{
		part1.enableEmission = true;
		part2.enableEmission = true;
		yield return new WaitForSeconds(UnityEngine.Random.Range(0.4f, 3f));
		part1.enableEmission = false;
		part2.enableEmission = false;
		yield return new WaitForSeconds(UnityEngine.Random.Range(1, 3));
		puede = true;
	}
}
