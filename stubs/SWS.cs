// Stand-in for SWS (the waypoint mover): a splineMove holds its speed and whether it is moving,
// paused or stopped. It follows no path: the host calls the scripts' waypoint events as the
// mover's events would.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public enum State { Waiting, Moving, Paused, Stopped }

		public float speed = 5f;
		// Starts along the path on Start, unless the scene leaves it to StartMove or paused it first.
		public bool onStart = true;
		public State state;

		void Start()
		{
			if (onStart && state == State.Waiting) StartMove();
		}

		public void StartMove() { state = State.Moving; }
		public void ChangeSpeed(float value) { speed = value; }
		public void Stop() { state = State.Stopped; }
		public void Resume() { state = State.Moving; }

		// 0 holds until Resume; more resumes after that many seconds.
		public void Pause(float seconds = 0)
		{
			state = State.Paused;
			if (seconds > 0) Invoke("Resume", seconds);
		}
	}
}
