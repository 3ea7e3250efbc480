/*
 * Easing curves take elapsed time t, start b, change c and duration d. Each returns b at t = 0 and
 * b + c at t = d.
 */
using UnityEngine;

	public class Easing {
		public static float Linear(float t, float b, float c, float d) {
			return c*(t/d) + b;
		}
	
		public static float OutCubic(float t, float b, float c, float d) {
				t /= d;
				t--;
				return c*(t*t*t + 1) + b;
		}
	
		public static float Bounce(float t, float b, float c, float d) {
			// This condition assigns t/d to t, so later branches compare normalised time.
			if ( (t/=d) < (1/2.75f)) {
				return c*(7.5625f*t*t) + b;
			} else if (t < (2/2.75f)) {
				return c*(7.5625f*(t-=(1.5f/2.75f))*t + .75f) + b;
			} else if (t < (2.5/2.75)) {
				return c*(7.5625f*(t-=(2.25f/2.75f))*t + .9375f) + b;
			} else {
				return c*(7.5625f*(t-=(2.625f/2.75f))*t + .984375f) + b;
			}
		}
	
		public static float Elastic(float t, float b, float c, float d) {
			t /= d;
			float ts = t*t;
			float tc = ts*t;
			return b+c*(56*tc*ts + -175*ts*ts + 200*tc + -100*ts + 20*t);
		}
	
		public static float OutBackCubic(float t, float b, float c, float d) {
			t /= d;
			float ts = t*t;
			float tc = ts*t;
			// At t/d = 0.5 the curve 4t³ - 9t² + 6t gives 1.25, overshooting before it settles at
			// 1.
			return b+c*(4 * tc + (-9) * ts + 6 * t);
		}
}
