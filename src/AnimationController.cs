using UnityEngine;

public enum AnimationType
{
	Run,
	Shoot,
	Fall
}

public class AnimationController : MonoBehaviour {

	// Plays the state of that name on this object's Animator.
	public void UpdateAnimation(AnimationType type)
	{
		GetComponent<Animator>().Play(type.ToString());
	}
}
