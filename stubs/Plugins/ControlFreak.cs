// Stand-in for the Control Freak touch-controls plugin: the demo first-person game object that the
// scripts turn off and on, and the character's touch controller with its touch zones. No touch input
// here; the zones keep the flags the scripts set.
using UnityEngine;

public class DemoFppGameCS : MonoBehaviour
{
}

public class DemoFppCharaCS : MonoBehaviour
{
	public TouchController m_touchUI;
}

public class TouchController : MonoBehaviour
{
	public TouchZone[] touchZones;
}

public class TouchZone
{
	public bool disableGui, nonExclusiveTouches, acceptSharedTouches;
}
