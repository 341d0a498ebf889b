/*
 * Holds one gesture as an ordered list of postures, plus the progress counters that
 * GestureDetector reads and rewrites on each skeleton frame.
 */
using System;
using System.Collections.Generic;
using Postures;
using Utilities;
using Microsoft.Kinect;

namespace Gestures
{
    public class Gesture
    {
        public String Name;
        public List<Posture> postureGroup = new List<Posture>();
        public int currentPosture;
        public int frameCount;
        public int pausedFrameCount = 10;
        public bool paused;

        public void SetNextPosture(Posture p)
        {
            postureGroup.Add(p);
        }

        public void Reset()
        {
            currentPosture = 0;
            frameCount = 0;
            // A new instance starts with a pause length of 10, but Reset sets it to 5.
            pausedFrameCount = 5;
            paused = true;
        }
    }
}
