// Stand-in for the Kinect for Windows SDK 1.x (Microsoft.Kinect.dll), which no registry serves.
// It holds only the members this project calls. No sensor is attached here: KinectSensors is empty and no frame is made up.
// On Windows with a Kinect, build against the SDK 1.8's Microsoft.Kinect.dll instead (see README.md).
using System;
using System.Collections.Generic;

namespace Microsoft.Kinect {
    /// <summary>
    /// Holds only nine joint types in its own order, whereas the SDK's JointType has twenty and
    /// starts with HipCenter.
    /// </summary>
    public enum JointType { Head, ShoulderLeft, ShoulderRight, ElbowRight, WristLeft, WristRight, HandLeft, HandRight, Spine }

    public enum JointTrackingState { NotTracked, Tracked }

    public enum SkeletonTrackingState { NotTracked, Tracked }

    public enum KinectStatus { Undefined, Connected }

    public struct SkeletonPoint {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }

    public struct Joint {
        public SkeletonPoint Position { get; set; }
        public JointTrackingState TrackingState { get; set; }
    }

    public class JointCollection {
        private readonly Dictionary<JointType, Joint> joints = new Dictionary<JointType, Joint>();

        public Joint this[JointType jointType] {
            get {
                Joint joint;
                joints.TryGetValue(jointType, out joint);
                return joint;
            }
            set { joints[jointType] = value; }
        }
    }

    public class Skeleton {
        public JointCollection Joints { get; } = new JointCollection();
        public SkeletonTrackingState TrackingState { get; set; }
    }

    public class SkeletonFrame : IDisposable {
        private readonly Skeleton[] skeletons;

        internal SkeletonFrame(Skeleton[] skeletons) {
            this.skeletons = skeletons;
        }

        public int SkeletonArrayLength { get { return skeletons.Length; } }

        public void CopySkeletonDataTo(Skeleton[] skeletonData) {
            Array.Copy(skeletons, skeletonData, skeletons.Length);
        }

        public void Dispose() { }
    }

    public class SkeletonFrameReadyEventArgs : EventArgs {
        private readonly SkeletonFrame frame;

        internal SkeletonFrameReadyEventArgs(SkeletonFrame frame) {
            this.frame = frame;
        }

        public SkeletonFrame OpenSkeletonFrame() {
            return frame;
        }
    }

    public class SkeletonStream {
        /// <summary>
        /// Does nothing here, whereas the SDK's Enable turns on skeleton tracking.
        /// </summary>
        public void Enable() { }
    }

    public class KinectSensor {
        public static IEnumerable<KinectSensor> KinectSensors { get { return new KinectSensor[0]; } }

        private KinectSensor() { }

        public KinectStatus Status { get; }
        public SkeletonStream SkeletonStream { get; } = new SkeletonStream();
        public event EventHandler<SkeletonFrameReadyEventArgs> SkeletonFrameReady;

        /// <summary>
        /// Empty here, whereas the SDK's Start begins streaming from the sensor.
        /// </summary>
        public void Start() { }

        public void Stop() { }
    }
}
