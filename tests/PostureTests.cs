/*
 * Builds skeletons from chosen joint positions and checks which named postures PostureDetector
 * raises for the given wrist positions, with spine and head held fixed.
 */
using System.Collections.Generic;
using KinectProject;
using Microsoft.Kinect;
using Postures;
using Xunit;

public class PostureTests {
    /// <summary>
    /// Sets only the listed joints, so any other joint is read back as the stub's default Joint, at
    /// position zero and NotTracked.
    /// </summary>
    internal static Skeleton Body(params (JointType type, float x, float y, float z)[] joints) {
        Skeleton skeleton = new Skeleton();
        foreach (var joint in joints)
            skeleton.Joints[joint.type] = new Joint { Position = new SkeletonPoint { X = joint.x, Y = joint.y, Z = joint.z } };
        return skeleton;
    }

    /// <summary>
    /// The spine is at x 0 and the head at y 0.6. The fourth case puts both wrists left of the
    /// spine and above the head, and expects both postures in the order they were added. The last
    /// case puts the wrists on opposite sides at y 0 and expects none.
    /// </summary>
    [Theory]
    [InlineData(-0.3f, 0f, -0.1f, 0f, "BothWristInLeft")]
    [InlineData(0.1f, 0f, 0.3f, 0f, "BothWristInRight")]
    [InlineData(-0.3f, 0.8f, 0.3f, 0.8f, "BothWristOverHead")]
    [InlineData(-0.3f, 0.8f, -0.1f, 0.8f, "BothWristInLeft BothWristOverHead")]
    [InlineData(-0.3f, 0f, 0.3f, 0f, "")]
    public void DetectorRaisesEachPostureTheSkeletonHolds(float leftX, float leftY, float rightX, float rightY, string expected) {
        PostureDetector detector = new PostureDetector();
        detector.AddPosture(new BothWristInLeft { Name = "BothWristInLeft" });
        detector.AddPosture(new BothWristInRight { Name = "BothWristInRight" });
        detector.AddPosture(new BothWristOverHead { Name = "BothWristOverHead" });
        List<string> detected = new List<string>();
        detector.PostureDetected += detected.Add;

        detector.DetectPosture(Body((JointType.Spine, 0, 0, 2), (JointType.Head, 0, 0.6f, 2),
            (JointType.WristLeft, leftX, leftY, 2), (JointType.WristRight, rightX, rightY, 2)));

        Assert.Equal(expected, string.Join(" ", detected));
    }
}
