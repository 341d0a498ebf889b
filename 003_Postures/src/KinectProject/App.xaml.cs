using Microsoft.Kinect;
using System.Windows;

namespace KinectProject
{
    /// <summary>
    /// Logique d'interaction pour App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
