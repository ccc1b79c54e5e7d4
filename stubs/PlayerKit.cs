// Stand-in for the player-controller kit: the mouse look, the player's health and the mover that
// holds the damage sprite. Not the kit; they hold what the level scripts set and read.
using UnityEngine;

public class MouseController : MonoBehaviour { }

public class HealthController : MonoBehaviour
{
	public float CurrentHP = 100;
}

public class MoveController : MonoBehaviour
{
	public GameObject damagesprite;
}
