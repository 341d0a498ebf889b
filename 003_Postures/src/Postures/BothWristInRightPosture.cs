using Microsoft.Kinect;
using Postures;
using Utilities;

namespace KinectProject
{
    class BothWristInRight : Postures.Posture
    {
        /// <summary>
        /// Name of the posture.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Three outcomes: Fail when the right wrist is not right of the spine, Undetermined when
        /// only the right wrist is, and Succeed when both are. A wrist exactly at the spine's X
        /// does not count.
        /// </summary>
        public Postures.PostureResult CheckPosture(Skeleton skeleton)
        {
            //get the wrist's vector
            SkeletonPoint wristRight = Tools.getJoint(skeleton, JointType.WristRight).Position;
            //Check if the wrist right is at the right of the spine
            if (wristRight.X > Tools.getJoint(skeleton, JointType.Spine).Position.X)
            {
                //get the wrist's vector
                SkeletonPoint wristLeft = Tools.getJoint(skeleton, JointType.WristLeft).Position;
                //Check if the wrist left is at the right of the spine
                if (wristLeft.X > Tools.getJoint(skeleton, JointType.Spine).Position.X)

                    return Postures.PostureResult.Succeed;
                else return Postures.PostureResult.Undetermined;
            }

            // The left wrist is not checked here, so a left wrist alone past the spine still gives
            // Fail.
            return Postures.PostureResult.Fail;
        }
    }
}
