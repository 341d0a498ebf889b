/*
 * Succeeds when the right hand is above the spine and nearer the sensor than the right shoulder by
 * less than 0.2 meters. This band meets the far-from-body band at 0.2, and neither one includes
 * that exact value.
 */
using System;
using Utilities;
using Postures;
using Microsoft.Kinect;

namespace Gestures
{
    public class RightHandNearBodyPosture : Posture
    {
        public String Name {get; set;}

        public PostureResult CheckPosture(Skeleton skeleton)
        {
            if (Tools.getJoint(skeleton, JointType.HandRight).Position.Y > Tools.getJoint(skeleton, JointType.Spine).Position.Y)
            {
                // Any depth outside the band, including a hand behind the shoulder, gives
                // Undetermined rather than Fail. Only a hand at or below the spine fails.
                if (Tools.getJoint(skeleton, JointType.HandRight).Position.Z < Tools.getJoint(skeleton, JointType.ShoulderRight).Position.Z)
                {
                    if (Tools.getJoint(skeleton, JointType.HandRight).Position.Z > (Tools.getJoint(skeleton, JointType.ShoulderRight).Position.Z - 0.2))
                    {
                        return PostureResult.Succeed;
                    }
                }
                return PostureResult.Undetermined;
            }
            return PostureResult.Fail;
        }
    }
}
