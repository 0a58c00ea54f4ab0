/*
 * Exercises the Salon scene's hair tools and pickers through host commands. Hair tools are dragged
 * to a screen point, and after a wait the test reads which look of each hair section is active,
 * what the sprite renderers show and in what colour, and whether the tool is back at its slot.
 * Each hair section is a parent whose children are its looks, named section_Look, and the first
 * active child counts as the shown look. Scenes.Sections and Scenes.Looks give the names to loop
 * over.
 */
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SalonTests : Play
    {
        /// <summary>
        /// Returns the name of the first child that is itself active, or null if none is.
        /// activeSelf makes the answer independent of whether the parent section is visible.
        /// </summary>
        static string ShownLook(string section)
        {
            Transform t = Get(section).transform;
            for (int i = 0; i < t.childCount; i++)
            {
                if (t.GetChild(i).gameObject.activeSelf)
                {
                    return t.GetChild(i).name;
                }
            }
            return null;
        }

        static Sprite SpriteOf(string name)
        {
            return Get(name).GetComponent<SpriteRenderer>().sprite;
        }

        /// <summary>
        /// Compares only x and y, each within 0.01, so a tool counts as home when it sits over the
        /// object named tool plus "Slot", whatever its z.
        /// </summary>
        static bool AtSlot(string tool)
        {
            Vector3 p = Get(tool).transform.position, slot = Get(tool + "Slot").transform.position;
            return System.Math.Abs(p.x - slot.x) < 0.01f && System.Math.Abs(p.y - slot.y) < 0.01f;
        }

        [Fact]
        public void TheChosenCharacterIsSetUp()
        {
            // Character 3 gets the face sprite character3face0 and shows only Dress2 of Dress0 to
            // Dress9, an index one below the character number.
            ToSalon(character: 3);
            Assert.Equal("character3face0", SpriteOf("Face").name);
            Assert.Equal("body0", SpriteOf("Body").name);
            Assert.Equal("arm2-0", SpriteOf("Arm2").name);
            for (int i = 0; i < 10; i++)
            {
                Assert.Equal(i == 2, Shown("Dress" + i));
            }
        }

        [Fact]
        public void AToolButtonClosesThePanelsAndBringsOutItsTool()
        {
            ToSalon();
            // The blush panel is opened first, so the tool button is seen closing an open panel.
            Do("click BlushOnButton");
            Assert.True(Shown("BlushPanel"));
            Do("click Scesor_Btn");
            Assert.False(Shown("BlushPanel"));
            Assert.True(Shown("Scissors"));
            Assert.False(Shown("Scesor_Select"));
            Assert.True(Get("MenuAnimator").GetComponent<Animator>().GetBool("in"));
        }

        [Fact]
        public void ScissorsCutASectionAndTheSprayGrowsItBack()
        {
            ToSalon();
            // A drop at 1.2, 1.5 hits HairRight1 and one at -1.8, 1.5 hits HairLeft1. The wait of
            // 3 lets the tool finish and go back to its slot.
            Do("click Scesor_Btn", "drag Scissors 1.2 1.5", "wait 3");
            Assert.Equal("HairRight1_Cut", ShownLook("HairRight1"));
            Assert.True(AtSlot("Scissors"));
            Do("drag Scissors -1.8 1.5", "wait 3");
            Assert.Equal("HairLeft1_Cut", ShownLook("HairLeft1"));

            // The grow spray on HairRight1 brings back its long look in white; HairLeft1 stays
            // cut.
            Do("click Spray_Btn", "drag GrowSpray 1.2 1.5", "wait 3");
            Assert.Equal("HairRight1_Long", ShownLook("HairRight1"));
            Assert.Equal("HairLeft1_Cut", ShownLook("HairLeft1"));
            Assert.Equal(Color.white, Get("HairRight1_Long").GetComponent<SpriteRenderer>().color);
            Assert.True(AtSlot("GrowSpray"));
        }

        [Fact]
        public void ADropOnNoHairOnlySendsTheToolBack()
        {
            ToSalon();
            // HairLeft1 is cut and then grown back, so all sections are long before the scissors
            // are dropped at 1.5, -1, where there is no hair.
            Do("click Scesor_Btn", "drag Scissors -1.8 1.5", "wait 3", "click Spray_Btn", "drag GrowSpray -1.8 1.5", "wait 3");
            Do("click Scesor_Btn", "drag Scissors 1.5 -1", "wait 3");
            foreach (string section in Scenes.Sections)
            {
                Assert.Equal(section + "_Long", ShownLook(section));
            }
            // The tool still goes home with its collider on again, so it can be grabbed once more.
            Assert.True(AtSlot("Scissors"));
            Assert.True(Get("Scissors").GetComponent<BoxCollider2D>().enabled);

            // Grabbed again before the return, the tool is not pulled home after its new drop.
            Do("click spraycolor_Btn", "drag ColorSpray 1.5 -1", "drag ColorSpray 1.2 1.5", "wait 0.2");
            // The second drag comes 0.2 seconds after the first drop, before the return ends. The
            // spray must keep the y of 1.5 from that second drop.
            Assert.True(System.Math.Abs(Get("ColorSpray").transform.position.y - 1.5f) < 0.01f);
        }

        [Fact]
        public void TheStraightenerStraightensASectionAndLetsItsColourBack()
        {
            ToSalon();
            // HairLeft2 turns straight, and every look of that section, across Scenes.Looks, is
            // set to white.
            Do("click Straight_Btn", "drag Straightener -1.2 1.5", "wait 3");
            Assert.Equal("HairLeft2_Straight", ShownLook("HairLeft2"));
            foreach (string look in Scenes.Looks)
            {
                Assert.Equal(Color.white, Get("HairLeft2_" + look).GetComponent<SpriteRenderer>().color);
            }
            Assert.True(AtSlot("Straightener"));
            // The straightener's Image is shown again once it is back at its slot.
            Assert.True(Get("Straightener").GetComponent<UnityEngine.UI.Image>().enabled);
        }

        [Fact]
        public void TheCurlerCurlsASection()
        {
            ToSalon();
            // A drop at -0.6, 1.5 reaches HairBack1.
            Do("click curl_Btn", "drag Curler -0.6 1.5", "wait 3");
            Assert.Equal("HairBack1_Curly", ShownLook("HairBack1"));
            Assert.True(AtSlot("Curler"));
        }

        [Fact]
        public void TheChosenColourIsSprayedOnTheFront()
        {
            ToSalon();
            // Opening another panel while the colour tool is out closes the colour panel, and
            // Colorshow opens it again.
            Do("click spraycolor_Btn", "click BlushOnButton");
            Assert.False(Shown("ColorPanel"));
            Do("click Colorshow", "click HairColor3", "drag ColorSpray 0 1.5", "wait 3");
            // The picked number 3 is kept in GameManager's static HairColorNO, and the expected
            // colour is selectedcolor at that index.
            Assert.Equal(3, GameManager.HairColorNO);
            Color chosen = Get("GameManager").GetComponent<GameManager>().selectedcolor[3];
            foreach (string look in Scenes.Looks)
            {
                // Only the HairFront looks take the colour, while the back sections stay white.
                Assert.Equal(chosen, Get("HairFront_" + look).GetComponent<SpriteRenderer>().color);
            }
            Assert.Equal(Color.white, Get("HairBack1_Long").GetComponent<SpriteRenderer>().color);
        }

        [Fact]
        public void EachPickerChangesWhatItShows()
        {
            // Character 2 is used because face and arm sprites depend on it: base shade 2 gives
            // character2face2 and arm1-2.
            ToSalon(character: 2);
            Do("click EyeBrowButton", "click EyeBrowSelect4");
            Assert.Equal("eyebrow4", SpriteOf("EyeBrow").name);
            // The lash pick swaps which lash object shows, from EyeLashes0 to EyeLashes1.
            Do("click LashEywOnButton", "click LashesShadeSelect3");
            Assert.True(Shown("EyeLashes1"));
            Assert.False(Shown("EyeLashes0"));
            Assert.Equal("eyelashes3", SpriteOf("EyeLashes1").name);
            Do("click BlushOnButton", "click BlushONSelect2");
            Assert.Equal("blush2", SpriteOf("Blush").name);
            Do("click EyeShadeOnButton", "click EyeShadeSelect5");
            Assert.Equal("openeyeshade5", SpriteOf("OpenEyeShade").name);
            Assert.Equal("closeeyeshade5", SpriteOf("CloseEyeShade").name);
            Do("click LipstickOnButton", "click LipstickShadeSelect7");
            Assert.Equal("closelips7", SpriteOf("CloseLips").name);
            Assert.Equal("openlips7", SpriteOf("OpenLips").name);
            Do("click LensOnButton", "click LensShadeSelect6");
            Assert.Equal("lens6", SpriteOf("Lens1").name);
            Assert.Equal("lens6", SpriteOf("Lens2").name);
            Do("click BaseOnButton", "click BaseShadeSelect2");
            Assert.Equal("character2face2", SpriteOf("Face").name);
            Assert.Equal("arm1-2", SpriteOf("Arm1").name);
            // JwelrySelect3 shows Jewellery2, and later DecoSelect2 shows Decoration1, each one
            // number below the button.
            Do("click JwelryOnButton", "click JwelrySelect3");
            Assert.True(Shown("Jewellery2"));
            Do("click DressOnButton", "click DressColor1");
            Assert.True(Shown("Dress4"));
            Assert.False(Shown("Dress1"));
            Do("click DecorationOnButton", "click DecoSelect2");
            Assert.True(Shown("Decoration1"));
            // A brush style shows its hair style and also closes the decoration panel.
            Do("click BrushDecoration", "click BrushStyle1");
            Assert.True(Shown("HairStyle1"));
            Assert.False(Shown("DecorationPanel"));
        }

        [Fact]
        public void HomeGoesToTheMenu()
        {
            ToSalon();
            Do("click Home");
            Assert.Equal("menu", Engine.ActiveScene);
        }
    }
}
