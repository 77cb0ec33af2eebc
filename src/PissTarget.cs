using System;
using UnityEngine;

/// <summary>
/// Something to aim the stream at: each particle of it that hits this object raises Piss2's score.
/// </summary>
[Serializable]
public class PissTarget : MonoBehaviour {
	public virtual void OnParticleCollision(GameObject other) {
		Piss2.score++;
	}
}
