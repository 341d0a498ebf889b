using Microsoft.Kinect;
using Utilities;

namespace KinectProject
{
    class BothWristOverHead : Postures.Posture
    {
        /// <summary>
        /// Name of the posture.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Only the right wrist can cause Fail. With it above the head, a low left wrist gives
        /// Undetermined. The comparison is strict, so a wrist level with the head is not over it.
        /// </summary>
        public Postures.PostureResult CheckPosture(Skeleton skeleton)
        {
            //get the wrist's vector
            SkeletonPoint wristRight = Tools.getJoint(skeleton, JointType.WristRight).Position;
            //Check if the wrist right is over the head
            if (wristRight.Y > (Tools.getJoint(skeleton, JointType.Head).Position.Y)) 
            {
                //get the wrist's vector
                SkeletonPoint wristLeft = Tools.getJoint(skeleton, JointType.WristLeft).Position;
                //Check if the wrist left is over the head
                if (wristLeft.Y > Tools.getJoint(skeleton, JointType.Head).Position.Y)

                    return Postures.PostureResult.Succeed;
                else return Postures.PostureResult.Undetermined;
            }

            // Reached when the right wrist is at or below the head, whatever the left wrist does.
            return Postures.PostureResult.Fail;
        }
    }
}
