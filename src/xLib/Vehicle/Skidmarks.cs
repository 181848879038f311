using UnityEngine;

namespace xLib.Vehicle
{
    /// <summary>
    /// A bounded ring of skid mark sections, each linked to the one before it; drawing them is the
    /// renderer's.
    /// </summary>
    public class Skidmarks : Singleton<Skidmarks>
    {
        public class MarkSection
        {
            public Vector3 position;
            public Vector3 normal;
            public float intensity;
            public int lastIndex;
        }

        public int maxMarks = 1024;
        [HideInInspector]
        public MarkSection[] marks;
        private int markIndex;

        /// <summary>
        /// Returns the new section's index, to be handed back as lastIndex next time, or -1 where
        /// intensity is not above 0.
        /// </summary>
        public int AddSkidMark(Vector3 position, Vector3 normal, float intensity, int lastIndex)
        {
            if (intensity <= 0f) return -1;
            if (marks.Length != maxMarks) marks = new MarkSection[maxMarks];

            MarkSection section = new MarkSection();
            section.position = position;
            section.normal = normal;
            section.intensity = Mathf.Clamp01(intensity);
            section.lastIndex = lastIndex;

            int index = markIndex;
            marks[index] = section;
            markIndex = (markIndex + 1) % maxMarks;
            return index;
        }
    }
}
