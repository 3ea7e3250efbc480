// Stand-in for the community spline script SplineInterpolator, which WayPointManager only requires to be on its object.
using UnityEngine;

public class SplineInterpolator : MonoBehaviour
{
}
