/*
 * Returns the joint of the given type from the skeleton's joint collection.
 */
using Microsoft.Kinect;

namespace Utilities {
    public static class Tools {
        public static Joint getJoint(Skeleton skeleton, JointType jointType) {
            return skeleton.Joints[jointType];
        }
    }
}
