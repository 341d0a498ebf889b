/*
 * Checks that GestureDetector raises SwipeRight or Push only when the right hand passes through a
 * gesture's postures in order, with one skeleton fed per named frame. Every frame reuses the same
 * head, spine, shoulders and right elbow, so the right hand is the only joint that moves. The
 * raised names are joined with spaces and compared with the expected string, and an empty string
 * means that no gesture fired.
 */
using System.Collections.Generic;
using System.Linq;
using Gestures;
using Microsoft.Kinect;
using Xunit;

public class GestureTests {
    // Where the right hand is in each frame; the body stands still.
    private static readonly Dictionary<string, (float x, float y, float z)> hand = new Dictionary<string, (float, float, float)> {
        { "left", (0f, 0.3f, 1.6f) },
        { "middle", (0.2f, 0.3f, 1.6f) },
        { "right", (0.4f, 0.3f, 1.6f) },
        { "dropped", (0f, 0f, 1.6f) },
        { "near", (0.2f, 0.3f, 1.9f) },
        { "far", (0.2f, 0.3f, 1.6f) },
    };

    [Theory]
    [InlineData("left left middle right", "SwipeRight")]
    [InlineData("left dropped middle right", "")]
    [InlineData("near far", "Push")]
    public void DetectorRaisesGestureWhenItsPosturesFollowInOrder(string frames, string expected) {
        Gesture swipeRight = new Gesture { Name = "SwipeRight" };
        swipeRight.SetNextPosture(new HandLeftPosture());
        swipeRight.SetNextPosture(new HandMiddlePosture());
        swipeRight.SetNextPosture(new HandRightPosture());
        Gesture push = new Gesture { Name = "Push" };
        push.SetNextPosture(new RightHandNearBodyPosture());
        push.SetNextPosture(new RightHandFarFromBodyPosture());
        GestureDetector detector = new GestureDetector();
        detector.AddGesture(swipeRight);
        detector.AddGesture(push);
        List<string> detected = new List<string>();
        detector.GestureDetected += detected.Add;

        // In the case "left dropped middle right", the hand falls to y 0 between left and middle,
        // and the test expects no gesture at all.
        foreach (var h in frames.Split(' ').Select(f => hand[f]))
            detector.DetectGesture(PostureTests.Body((JointType.Head, 0, 0.6f, 2), (JointType.Spine, 0, 0.2f, 2),
                (JointType.ShoulderLeft, -0.2f, 0.4f, 2), (JointType.ShoulderRight, 0.2f, 0.4f, 2),
                (JointType.ElbowRight, 0.3f, 0.1f, 1.8f), (JointType.HandRight, h.x, h.y, h.z)));

        Assert.Equal(expected, string.Join(" ", detected));
    }
}
