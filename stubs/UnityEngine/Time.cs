// Stand-in for Unity's Time: game time advanced by World.Step (a frame is 1/30 s of real time, scaled by timeScale).
namespace UnityEngine
{
    public static class Time
    {
        internal const float FrameSeconds = 1f / 30f;
        const float MaximumDeltaTime = 1f / 3f;

        static double m_Time;
        static double m_FixedTime;
        static float m_DeltaTime;
        static float m_TimeScale = 1f;
        static float m_FixedDeltaTime = 0.02f;
        static double m_Realtime;
        static int m_FrameCount;
        static bool m_InFixedStep;

        // Inside FixedUpdate these are the fixed step's, as in Unity.
        public static float time { get { return (float)(m_InFixedStep ? m_FixedTime : m_Time); } }
        public static float deltaTime { get { return m_InFixedStep ? m_FixedDeltaTime : m_DeltaTime; } }
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float realtimeSinceStartup { get { return (float)m_Realtime; } }
        public static int frameCount { get { return m_FrameCount; } }

        public static float timeScale
        {
            get { return m_TimeScale; }
            set { m_TimeScale = value < 0f ? 0f : value; }
        }

        public static float fixedDeltaTime
        {
            get { return m_FixedDeltaTime; }
            set { m_FixedDeltaTime = value; }
        }

        internal static void BeginFrame()
        {
            m_FrameCount++;
            m_Realtime += 1.0 / 30.0;
            m_DeltaTime = FrameSeconds * m_TimeScale;
            m_Time += 1.0 / 30.0 * m_TimeScale;
        }

        // The next fixed step, if fixed time is behind game time.
        internal static bool BeginFixedStep()
        {
            if (m_FixedDeltaTime <= 0f || m_FixedTime + m_FixedDeltaTime > m_Time + 1e-5f)
                return false;
            // Unity's maximumDeltaTime: fixed time never lags more than a third of a second.
            if (m_Time - m_FixedTime > MaximumDeltaTime)
                m_FixedTime = m_Time - MaximumDeltaTime;
            m_FixedTime += m_FixedDeltaTime;
            m_InFixedStep = true;
            return true;
        }

        internal static void EndFixedStep()
        {
            m_InFixedStep = false;
        }

        // Game time back to 0 and scale 1; real time and frame count go on.
        internal static void Reset()
        {
            m_Time = 0.0;
            m_FixedTime = 0.0;
            m_DeltaTime = 0f;
            m_TimeScale = 1f;
            m_FixedDeltaTime = 0.02f;
            m_InFixedStep = false;
        }
    }
}
