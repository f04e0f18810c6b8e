/*
 * Checks Galmerex controls and helpers: the DefaultClient message, CheckboxList keeping at most
 * one item on, its SelectedIndex range, and two Utilities calculations, each test with its own
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using SmartAudio.Core.Client;
using SmartAudio.Galmerex;
using SmartAudio.Galmerex.Controls;
using Xunit;

namespace SmartAudio3.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void DefaultClientMessageComesFromTheResources()
        {
            // Pins the exact text, so a change to the message breaks this test.
            Assert.Equal("No customizations found", new DefaultClient(null).Message);
        }

        [Fact]
        public void CheckboxListKeepsOneItemOnAndReportsEachSelection()
        {
            CheckboxList list = new CheckboxList(3);
            List<CheckboxListItem> selections = new List<CheckboxListItem>();
            list.OnSelectionChanged += item => selections.Add(item);

            // Turning item 2 on switches item 0 off, and selections holds only items 0 and 2, so
            // OnSelectionChanged fires for each item turned on but not for the one switched off.
            list.ToggleListItems[0].IsFeatureON = true;
            list.ToggleListItems[2].IsFeatureON = true;

            Assert.False(list.ToggleListItems[0].IsFeatureON);
            Assert.Equal(2, list.SelectedIndex);
            Assert.Equal(new[] { list.ToggleListItems[0], list.ToggleListItems[2] }, selections);
        }

        [Fact]
        public void CheckboxListSelectedIndexSelectsClearsAndRefusesOutOfRange()
        {
            CheckboxList list = new CheckboxList(3);
            int events = 0;
            list.OnSelectionChanged += item => events++;

            // Both selecting and clearing raise OnSelectionChanged: one event for index 1, a
            // second for -1.
            list.SelectedIndex = 1;
            Assert.Equal(1, list.SelectedIndex);
            Assert.Equal(1, events);

            list.SelectedIndex = -1;
            Assert.Equal(-1, list.SelectedIndex);
            Assert.Equal(2, events);

            // Three items have indexes 0 to 2, so 3 throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => list.SelectedIndex = 3);
        }

        [Fact]
        public void ConvertRangeMapsLinearly()
        {
            // 2.5 is a quarter of the way from 0 to 10, and a quarter of the way from 100 to 200
            // is 125.
            Assert.Equal(125.0, Utilities.ConvertRange(0, 10, 100, 200, 2.5));
        }

        [Fact]
        public void GetPointFromAngleStartsAtTheTopAndTurnsClockwise()
        {
            // Angle 0 around (10,10) at radius 5 lands at (10,5), above the centre since Y grows
            // downward; 90 lands at (15,10). Six decimal places absorb trigonometric rounding.
            Point top = Utilities.GetPointFromAngle(0, new Point(10, 10), 5);
            Point right = Utilities.GetPointFromAngle(90, new Point(10, 10), 5);

            Assert.Equal(10, top.X, 6);
            Assert.Equal(5, top.Y, 6);
            Assert.Equal(15, right.X, 6);
            Assert.Equal(10, right.Y, 6);
        }
    }
}
