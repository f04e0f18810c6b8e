/*
 * Declares callbacks for tab page and user profile changes, and two static geometry helpers:
 * linear rescaling between ranges and placing a point on a circle.
 */
using System;
using System.Windows;

namespace SmartAudio.Galmerex
{
    public delegate void TabPageChangedHandler(int pageIndex);
    public delegate void UserProfileChangedHandler();


    #region Utilities
    public class Utilities
    {
        public static double ConvertRange(double originalStart, double originalEnd, double newStart, double newEnd, double value)
        {
            // Example: 5 in 0..10 mapped onto 100..200 gives scale 10, then 100 + 5 × 10 = 150.
            double scale = (newEnd - newStart) / (originalEnd - originalStart);
            return newStart + ((value - originalStart) * scale);
        }

        public static Point GetPointFromAngle(double angle, Point center, double radius)
        {
            // Shifts the angle by ThreeFourthAngle, then converts it to radians, with FullAngle as
            // one full turn.
            double theta = (angle + GlobalConstants.ThreeFourthAngle) * (2 * Math.PI / GlobalConstants.FullAngle);
            double x = Math.Cos(theta) * radius + center.X;
            double y = Math.Sin(theta) * radius + center.Y;

            return new Point(x, y);
        }
    }
    #endregion
}
