/*
 * Steps every registered gesture through its posture list once for each skeleton passed to
 * DetectGesture, and raises GestureDetected with the gesture's Name when its last posture
 * succeeds. Each gesture's counters live in its Gesture object, so progress carries over from one
 * call to the next. A Fail result, or a frame count of exactly 50, sends the gesture back to its
 * first posture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Kinect;
using Postures;

namespace Gestures
{
    public class GestureDetector
    {
        private List<Gesture> gestures = new List<Gesture>();

        public event Action<String> GestureDetected;

        public void AddGesture(Gesture gesture)
        {
            gestures.Add(gesture);
        }

        public void DetectGesture(Skeleton skeleton)
        {
            foreach (Gesture gesture in gestures)
            {
                if (gesture.paused)
                {
                    if (gesture.frameCount == gesture.pausedFrameCount)
                        gesture.paused = false;
                    gesture.frameCount++;
                }
                // ElementAt throws if postureGroup is empty, so each added gesture needs at least
                // one posture.
                PostureResult result = gesture.postureGroup.ElementAt(gesture.currentPosture).CheckPosture(skeleton);
                if (result == PostureResult.Succeed)
                {
                    // With three postures, Succeed at index 0 or 1 advances to the next posture,
                    // while Succeed at index 2 raises the event and resets the gesture.
                    if (gesture.currentPosture + 1 < gesture.postureGroup.Count)
                    {
                        gesture.currentPosture++;
                        gesture.frameCount = 0;
                        gesture.pausedFrameCount = 10;
                        gesture.paused = true;
                    }
                    else
                    {
                        if (GestureDetected != null)
                            GestureDetected.Invoke(gesture.Name);
                        gesture.Reset();
                    }
                }
                else if (result == PostureResult.Fail || gesture.frameCount == 50)
                {
                    gesture.currentPosture = 0;
                    gesture.frameCount = 0;
                    gesture.pausedFrameCount = 5;
                    gesture.paused = true;
                }   
                else
                {
                    gesture.frameCount++;
                    gesture.pausedFrameCount = 5;
                    gesture.paused = true;
                }
            }
        }
    }
}
