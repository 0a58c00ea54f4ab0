/*
 * Tests a separate Tools screen that the constructor opens from the menu. Its strand tools are
 * dragged onto strands, where they swap or hide strand objects. The tools then disappear and come
 * out again from a toolbar icon. Drag.CutCount holds the number of cuts made. The cut shows 1.1
 * seconds after the drop, and the tool returns 1.5 seconds after that.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ToolsTests : Play
    {
        /// <summary>
        /// Runs after Play's constructor, so each test starts on the Tools screen of a fresh game.
        /// </summary>
        public ToolsTests()
        {
            Do("click Tools");
        }

        static bool Home(string tool, float x, float y)
        {
            Vector3 p = Get(tool).transform.position;
            return System.Math.Abs(p.x - x) < 0.01f && System.Math.Abs(p.y - y) < 0.01f;
        }

        /// <summary>
        /// Cuts the strand at x and brings the tool out of its toolbar copy again.
        /// </summary>
        void Cut(float x)
        {
            // The wait of 2.6 is the 1.1 seconds to the cut plus the 1.5 seconds to the return.
            // After it the tool is hidden, and its icon brings it out again.
            Do("drag StrandScissors " + x + " 6.7", "wait 2.6");
            Assert.False(Shown("StrandScissors"));
            Do("click StrandScissorsIcon");
        }

        [Fact]
        public void TheStrandScissorsCutAStrandTwiceAndReturnToTheToolbar()
        {
            Do("drag StrandScissors -1 6.7", "wait 1.1");
            Assert.False(Shown("Strand3"));
            Assert.True(Shown("StrandCut3"));
            Do("wait 1.5");
            Assert.False(Shown("StrandScissors"));
            Assert.True(Shown("StrandScissorsIcon"));
            Do("click StrandScissorsIcon");
            // The icon puts the scissors back at 0, 5.8.
            Assert.True(Home("StrandScissors", 0, 5.8f));
            // A second cut on the same strand moves it to its CutAgain look and brings the count
            // to 2.
            Do("drag StrandScissors -1 6.7", "wait 1.1");
            Assert.False(Shown("StrandCut3"));
            Assert.True(Shown("StrandCutAgain3"));
            Assert.Equal(2, Drag.CutCount);
        }

        [Fact]
        public void TheFourteenthCutPlaysCut1()
        {
            // Seven cuts at x -3 to 3, then six at -3 to 2, make 13. The next drag, at 3 and with
            // no wait, is the fourteenth, so the Cut objects are checked while they show.
            for (int i = 0; i < 7; i++)
            {
                Cut(-3 + i);
            }
            for (int i = 0; i < 6; i++)
            {
                Cut(-3 + i);
            }
            Do("drag StrandScissors 3 6.7");
            Assert.Equal(14, Drag.CutCount);
            Assert.True(Shown("StrandScissorsCut1"));
            Assert.True(Shown("StrandScissorsCut3"));
        }

        [Fact]
        public void TheStrandScissorsDroppedOnNoStrandGoHome()
        {
            // A drop at 2.5, 5 touches no strand, so the scissors go back to 0, 5.8, Strand7 stays
            // and no cut is counted.
            Do("drag StrandScissors 2.5 5", "wait 1.1");
            Assert.True(Home("StrandScissors", 0, 5.8f));
            Assert.True(Shown("Strand7"));
            Assert.Equal(0, Drag.CutCount);
        }

        [Fact]
        public void ToolCutsItsStrandAndGoesBackToItsToolbarCopy()
        {
            // The Cut5 object shows right after the drop, with no wait. The strand swap comes
            // after 1.1 seconds.
            Do("drag StrandCutter 1 3.7");
            Assert.True(Shown("StrandCutterCut5"));
            Do("wait 1.1");
            Assert.False(Shown("CutterStrand5"));
            Assert.True(Shown("CutterStrand4"));
            Do("wait 1.5");
            Assert.False(Shown("StrandCutter"));
            Assert.True(Shown("StrandCutterIcon"));
        }

        [Fact]
        public void ToolSpraySwapsAStrandToItsNextLook()
        {
            // A second spray on the same strand moves it on to its Last look.
            Do("drag StrandSpray -2 -0.8", "wait 1.1");
            Assert.False(Shown("SprayStrand2"));
            Assert.True(Shown("SprayStrandNext2"));
            Do("wait 1.5", "click StrandSprayIcon", "drag StrandSpray -2 -0.8", "wait 1.1");
            Assert.True(Shown("SprayStrandLast2"));
        }

        [Fact]
        public void DragStraightSwapsTheLayerOfTheTouchedStrand()
        {
            // Touched strands get their Straight objects shown and their own renderers turned off,
            // while StraightStrand3 and StraightStrand10 are left as they were.
            Do("drag StrandStraightener -0.75 -3.8", "wait 1.1");
            Assert.True(Shown("StraightStrand2Straight"));
            Assert.True(Shown("StraightStrand9Straight"));
            Assert.False(Get("StraightStrand9").GetComponent<SpriteRenderer>().enabled);
            Assert.False(Shown("StraightStrand3Straight"));
            Assert.True(Get("StraightStrand10").GetComponent<SpriteRenderer>().enabled);
            Do("wait 1.5");
            Assert.True(Shown("StrandStraightenerIcon"));
        }

        [Fact]
        public void DragCurlFollowsThePointer()
        {
            // With no wait, the curler sits exactly at the drop point.
            Do("drag Curler 4 -5");
            Assert.True(Home("Curler", 4, -5));
        }

        [Fact]
        public void TheAddOnSpringsBackAfterTouchingTheFaceAndStaysElsewhere()
        {
            // Dropped at 1, 2.5 the add-on springs back to -0.5, 1.5; dropped at -0.8, 2.8 it
            // stays where it is put.
            Do("drag AddOn 1 2.5", "wait 1.1");
            Assert.True(Home("AddOn", -0.5f, 1.5f));
            Do("drag AddOn -0.8 2.8", "wait 1.1");
            Assert.True(Home("AddOn", -0.8f, 2.8f));
        }
    }
}
