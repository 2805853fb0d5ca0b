/*
 * Groups one spawn step's values: largest scene size, width buffer and slot use, and section state
 * including transitions and turns.
 */
using UnityEngine;

namespace InfiniteRunner.InfiniteGenerator
{
    public struct ObjectSpawnData
    {
        public float largestScene;
        public bool useWidthBuffer;
        public int slotPositions;
        public int section;
        public bool sectionTransition;
        public int prevSection;
        public bool turnSpawned;
    }
}
