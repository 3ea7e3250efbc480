/*
 * Static helpers that place a point relative to a segment between two points.
 */
using UnityEngine;

public class RaceUtils {
	
	public static int PositionInLine(Vector3 position, Vector3 begin, Vector3 end)
	{
		Vector3 lineBack = position - begin;
		Vector3 lineNext = position - end;
		Vector3 dirForward = end - begin;
		Vector3 dirBack = -dirForward;
		float forward = Vector3.Dot(lineBack, dirForward);
		float backward = Vector3.Dot(lineNext, dirBack);
		// Returns 0 within the segment's span, 1 past end, otherwise -1.
		if(forward >= 0 && backward >= 0) return 0;
		if(forward > 0 && backward < 0) return 1;
		return -1;
	}
	
	public static float SqrProjectDistance(Vector3 position, Vector3 begin, Vector3 end)
	{
		// Squared perpendicular distance to the infinite line through begin and end.
		return Vector3.SqrMagnitude(Vector3.Project(position - begin, end - begin) + begin - position);
	}
	
}
