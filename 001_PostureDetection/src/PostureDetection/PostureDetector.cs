/*
 * Passes a skeleton frame to each registered posture check, in the order the checks were added,
 * and raises PostureDetected with the name of each one that returns Succeed. Several postures can
 * fire for one frame.
 */
using System;
using System.Collections.Generic;
using Microsoft.Kinect;

namespace Postures {
    public interface Posture {
        //Interface for Posture classes

        string Name { get; set; }
        PostureResult CheckPosture(Skeleton skeleton);
    }

    public enum PostureResult { Fail, Succeed, Undetermined };
    public class PostureDetector {
        public event System.Action<string> PostureDetected;
        private List<Posture> postures = new List<Posture>();

        public PostureDetector() { }

        public void AddPosture(Posture p) {
            postures.Add(p);
        }

        public void DetectPosture(Skeleton skeleton) {
            foreach (Posture p in postures) {
                if (p.CheckPosture(skeleton) == PostureResult.Succeed) {
                    // Copying the event to a local first keeps a handler removed after the null
                    // check from causing a null call.
                    System.Action<string> handler = PostureDetected;
                    if (handler != null) {
                        handler(p.Name);
                    }
                } 
            }
        }
    }
}
