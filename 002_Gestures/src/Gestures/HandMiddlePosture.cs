/*
 * Applies the same depth and height tests to the right hand as the other hand postures, but
 * succeeds only when the hand's X lies strictly within 0.1 of the right shoulder's X on either
 * side.
 */
using System;
using Utilities;
using Postures;
using Microsoft.Kinect;

namespace Gestures
{
    public class HandMiddlePosture : Posture
    {
        public String Name { get; set; }

        public PostureResult CheckPosture(Skeleton skeleton)
        {
            if (Tools.getJoint(skeleton, JointType.HandRight).Position.Z < Tools.getJoint(skeleton, JointType.ElbowRight).Position.Z)
            {
                if (Tools.getJoint(skeleton, JointType.HandRight).Position.Y < Tools.getJoint(skeleton, JointType.Head).Position.Y)
                {
                    if (Tools.getJoint(skeleton, JointType.HandRight).Position.Y > Tools.getJoint(skeleton, JointType.ElbowRight).Position.Y)
                    {
                        // Kinect skeleton positions are in meters, so this is a 10 cm band on each
                        // side. With the shoulder at X 0.3, a hand at X 0.25 succeeds, while a
                        // hand at 0.45 gives Undetermined.
                        if (Tools.getJoint(skeleton, JointType.HandRight).Position.X < Tools.getJoint(skeleton, JointType.ShoulderRight).Position.X + 0.1)
                        {
                            if (Tools.getJoint(skeleton, JointType.HandRight).Position.X > Tools.getJoint(skeleton, JointType.ShoulderRight).Position.X - 0.1)
                            {
                                return PostureResult.Succeed;
                            }
                        }
                        return PostureResult.Undetermined;
                    }
                }
                return PostureResult.Fail;
            }
            return PostureResult.Fail;
        }
    }
}
