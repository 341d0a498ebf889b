// Stand-in for the Kinect for Windows SDK 1.x (Microsoft.Kinect.dll), which no registry serves.
// It holds only the members this project calls; on Windows with a Kinect, build against the SDK 1.8's Microsoft.Kinect.dll instead (see README.md).
using System.Collections.Generic;

namespace Microsoft.Kinect {
    public enum JointType { Head, ShoulderLeft, ShoulderRight, ElbowRight, WristLeft, WristRight, HandLeft, HandRight, Spine }

    public enum JointTrackingState { NotTracked, Tracked }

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
    }
}
