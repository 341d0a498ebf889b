/*
 * Sets up the window that registers three postures and two gestures, picks the first connected
 * Kinect, and sends every tracked skeleton of each skeleton frame to both detectors. Both
 * detectors report names through events wired to Show, so each new detection replaces the text of
 * the previous one. When no sensor is connected, the constructor shows a message and returns
 * before any frame handler is attached or the sensor is started. Closing the window stops the
 * sensor only if one was found.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Gestures;
using Microsoft.Kinect;
using Postures;

namespace KinectProject
{
    /// <summary>
    /// Feeds every tracked skeleton of the first connected Kinect to the posture and gesture detectors.
    /// </summary>
    public partial class MainWindow : Window
    {
        private PostureDetector postureDetector = new PostureDetector();
        private GestureDetector gestureDetector = new GestureDetector();
        private KinectSensor sensor;

        public MainWindow()
        {
            InitializeComponent();

            postureDetector.AddPosture(new BothWristInLeft { Name = "BothWristInLeft" });
            postureDetector.AddPosture(new BothWristInRight { Name = "BothWristInRight" });
            postureDetector.AddPosture(new BothWristOverHead { Name = "BothWristOverHead" });
            postureDetector.PostureDetected += Show;

            // Postures are added in the order the gesture must pass through them: left, middle,
            // then right for SwipeRight, and near, then far from the body for Push.
            Gesture swipeRight = new Gesture { Name = "SwipeRight" };
            swipeRight.SetNextPosture(new HandLeftPosture());
            swipeRight.SetNextPosture(new HandMiddlePosture());
            swipeRight.SetNextPosture(new HandRightPosture());
            gestureDetector.AddGesture(swipeRight);
            Gesture push = new Gesture { Name = "Push" };
            push.SetNextPosture(new RightHandNearBodyPosture());
            push.SetNextPosture(new RightHandFarFromBodyPosture());
            gestureDetector.AddGesture(push);
            gestureDetector.GestureDetected += Show;

            // FirstOrDefault gives null when no sensor reports Connected, which leads to the early
            // return below.
            sensor = KinectSensor.KinectSensors.FirstOrDefault(s => s.Status == KinectStatus.Connected);
            if (sensor == null)
            {
                detected.Text = "No Kinect sensor is connected.";
                return;
            }
            sensor.SkeletonStream.Enable();
            // The handler is attached before Start so that frames sent once streaming begins are
            // already handled.
            sensor.SkeletonFrameReady += Sensor_SkeletonFrameReady;
            sensor.Start();
        }

        private void Show(string name)
        {
            detected.Text = name;
        }

        private void Sensor_SkeletonFrameReady(object sender, SkeletonFrameReadyEventArgs e)
        {
            using (SkeletonFrame frame = e.OpenSkeletonFrame())
            {
                // OpenSkeletonFrame can return null when the frame is no longer available, and
                // that event is then skipped.
                if (frame == null)
                    return;
                Skeleton[] skeletons = new Skeleton[frame.SkeletonArrayLength];
                frame.CopySkeletonDataTo(skeletons);
                // The array has a fixed length and may hold entries that are not tracked; only
                // Tracked skeletons reach the detectors.
                foreach (Skeleton skeleton in skeletons.Where(s => s.TrackingState == SkeletonTrackingState.Tracked))
                {
                    postureDetector.DetectPosture(skeleton);
                    gestureDetector.DetectGesture(skeleton);
                }
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // The sensor is null when the constructor returned early, so there is nothing to stop.
            if (sensor != null)
                sensor.Stop();
        }
    }
}
