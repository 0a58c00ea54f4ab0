/*
 * Builds the Salon scene in a fixed order: the character and its sprite sets on GameManager, seven
 * hair sections with four look children each, the panels with their picker buttons and locked
 * items, the five-tool toolbar, and the challenge. Hair returns its sections by name. Challenge
 * takes from each section the child at the index WantedLook gives, so the order of Looks, the
 * child order Hair creates and WantedLook must stay in step. Toolbar reads GameManager.ColorPanel,
 * which Panels sets, so Panels has to run first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Example.Kit;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// The hair sections in a row at y = 2, left to right; all but the front are reached by
        /// every tool, the front only while colouring.
        /// </summary>
        public static readonly string[] Sections = { "HairLeft1", "HairLeft2", "HairBack1", "HairFront", "HairBack2", "HairRight1", "HairRight2" };
        /// <summary>
        /// This array runs parallel to Sections: section i is tagged SectionTags[i], so both arrays
        /// must keep the same length and order.
        /// </summary>
        static readonly string[] SectionTags = { "leftside", "leftside", "back", "front", "back", "rytside", "rytside" };
        /// <summary>
        /// Hair adds the looks as children in this order, so a look's index here is also its child
        /// index under every section. Index 0, Long, is the only one shown at start.
        /// </summary>
        public static readonly string[] Looks = { "Long", "Cut", "Straight", "Curly" };
        public const float HairRow = 2f;

        /// <summary>
        /// The look that level (1 to 15) wants on a section: the front stays long; the others
        /// follow (level + k) % 4 for the k-th of them.
        /// </summary>
        public static int WantedLook(int level, string section)
        {
            int k = Array.IndexOf(Sections, section);
            // Sections after the front shift down by one, so the six others are numbered 0 to 5.
            // For level 1: HairLeft1 (k 0) gives 1, Cut; HairBack2 (k 4, counted as 3) gives 0,
            // Long; HairRight2 (k 6, counted as 5) gives 2, Straight. A name not in Sections gives
            // k of -1, and so (level - 1) % 4.
            return section == "HairFront" ? 0 : (level + (k > 3 ? k - 1 : k)) % 4;
        }

        /// <summary>
        /// GameManager with its character, panels and pickers; the hair; the toolbar with the
        /// five tools; the challenge; the coin economy.
        /// </summary>
        static void Salon()
        {
            GameManager gm = Obj("GameManager").AddComponent<GameManager>();
            gm.img = Animator("MenuAnimator", gm.transform, true);

            Character(gm);
            Dictionary<string, GameObject> sections = Hair(gm);
            Economy economy = Obj("Economy").AddComponent<Economy>();
            Panels(gm, economy);
            // This has to follow Panels, because Toolbar hands gm.ColorPanel, which Panels sets,
            // to the color spray.
            Toolbar(gm);
            // Takes the section map that Hair returned, to find each level's wanted look children.
            Challenge(sections);
            Button("UnlockAll", null, economy.UnlockAll);
            Button("Home", null, gm.Home);
        }

        static void Character(GameManager gm)
        {
            // The positions given to Renderer below are world coordinates, so the Character
            // object's offset doesn't move its parts: Face sits at (0, 0.5) and Body at (0, -1).
            GameObject character = Obj("Character", null, 0, 0.5f);
            gm.face = Renderer("Face", character.transform, "face", 0, 0.5f);
            // The Tools scene gives its Face the same tag; here the collider is 1 by 1.
            gm.face.tag = "face";
            Box<BoxCollider2D>(gm.face.gameObject, 1f, 1f);
            gm.body = Renderer("Body", character.transform, "body", 0, -1f);
            gm.arm = new[] { Renderer("Arm1", character.transform, "arm1", -0.8f, -1f), Renderer("Arm2", character.transform, "arm2", 0.8f, -1f) };
            // Each character gets three tone sprites, such as character1face0 to character1face2,
            // as many as the BaseShadeSelect choices.
            gm.CHaracter1facetone = Sprites("character1face", 3);
            gm.CHaracter2facetone = Sprites("character2face", 3);
            gm.CHaracter3facetone = Sprites("character3face", 3);
            gm.CHaracterbodytone = Sprites("body", 3);
            gm.CHaracterArm1tone = Sprites("arm1-", 3);
            gm.CHaracterArm2tone = Sprites("arm2-", 3);
            // Ten dress objects, Dress0 to Dress9, all hidden.
            gm.DRessCode = Objects("Dress", 10, character.transform);
            gm.eyebrow = Renderer("EyeBrow", character.transform, "eyebrow");
            gm.eyebrowselect = Sprites("eyebrow", 11);
            gm.BlushOnDefult = Renderer("Blush", character.transform, "blush");
            gm.BlushOnOption = Sprites("blush", 9);
            gm.OpenEyeShadeOnDefult = Renderer("OpenEyeShade", character.transform, "openeyeshade");
            gm.OpenEyeShadeOption = Sprites("openeyeshade", 11);
            gm.CloseEyeShadeOnDefult = Renderer("CloseEyeShade", character.transform, "closeeyeshade");
            gm.CloseEyeShadeOption = Sprites("closeeyeshade", 11);
            gm.CloseLipsShadeOnDefult = Renderer("CloseLips", character.transform, "closelips");
            gm.CloseLipsShadeOption = Sprites("closelips", 11);
            gm.openLipsShadeOnDefult = Renderer("OpenLips", character.transform, "openlips");
            gm.openLipsShadeOption = Sprites("openlips", 11);
            gm.LensDefult = new[] { Renderer("Lens1", character.transform, "lens"), Renderer("Lens2", character.transform, "lens") };
            gm.LensShadeOption = Sprites("lens", 11);
            gm.EyeLashesObject = Objects("EyeLashes", 4, character.transform);
            // Objects hides all four, so only index 0 is shown. EyeLashesDefult takes the renderer
            // of index 1, which stays hidden.
            gm.EyeLashesObject[0].SetActive(true);
            gm.EyeLashesDefult = gm.EyeLashesObject[1].GetComponent<SpriteRenderer>();
            gm.EyeLashesOption = Sprites("eyelashes", 7);
            gm.JwelryOption = Objects("Jewellery", 10, character.transform);
            gm.Decowork = Objects("Decoration", 10, character.transform);
            gm.StyleHair = Objects("HairStyle", 6, character.transform);
            // Seven colours, as many as the HairColor and DressColor choices in Panels.
            gm.selectedcolor = new[] { new Color(0.2f, 0.1f, 0.05f), new Color(0.1f, 0.1f, 0.1f), new Color(0.9f, 0.8f, 0.4f), new Color(0.6f, 0.2f, 0.1f), new Color(0.8f, 0.3f, 0.6f), new Color(0.3f, 0.4f, 0.9f), new Color(0.9f, 0.9f, 0.9f) };
        }

        /// <summary>
        /// Each section: layer 8, its tag, a collider and HairScriptController, and its four looks
        /// as children with only the long one shown. The front's collider is GameManager.facehair.
        /// </summary>
        static Dictionary<string, GameObject> Hair(GameManager gm)
        {
            var sections = new Dictionary<string, GameObject>();
            GameObject hair = Obj("Hair");
            for (int i = 0; i < Sections.Length; i++)
            {
                // Sections are spaced 0.6 apart from x = -1.8, all at HairRow: HairLeft1 at -1.8,
                // HairFront (i 3) at 0 and HairRight2 at 1.8.
                GameObject section = Obj(Sections[i], hair.transform, -1.8f + 0.6f * i, HairRow);
                section.layer = 8;
                section.tag = SectionTags[i];
                // Only the front's collider is an EdgeCollider2D; the rest use a BoxCollider2D of
                // the same 0.4 size.
                if (Sections[i] == "HairFront")
                {
                    gm.facehair = Box<EdgeCollider2D>(section, 0.4f, 0.4f);
                }
                else
                {
                    Box<BoxCollider2D>(section, 0.4f, 0.4f);
                }
                section.AddComponent<HairScriptController>();
                foreach (string look in Looks)
                {
                    // Each look child is named section_look, such as HairLeft1_Long. It is placed
                    // at its section's x and HairRow, so it covers the section, and only Long
                    // starts active.
                    Renderer(Sections[i] + "_" + look, section.transform, Sections[i] + "_" + look, section.transform.position.x, HairRow, look == "Long");
                }
                sections[Sections[i]] = section;
            }
            return sections;
        }

        /// <summary>
        /// A panel button for each panel, and inside each panel a button per choice, with the
        /// number its picker takes. Some items are locked by coins or by a video.
        /// </summary>
        static void Panels(GameManager gm, Economy economy)
        {
            var panels = new List<GameObject>();
            // Makes the panel hidden at the root and adds it to panels; the opener button sits at
            // the root, so it can be clicked while the panel is hidden. Choices are named choice
            // plus 0 to count minus 1 and pass that number: HairColor3 calls gm.HairColor(3). With
            // count 0, no choice is made and pick is never called.
            GameObject Panel(string name, string button, Action open, string choice = null, int count = 0, Action<int> pick = null)
            {
                GameObject panel = Obj(name, null, 0, 0, false);
                panels.Add(panel);
                Button(button, null, open);
                for (int i = 0; i < count; i++)
                {
                    // The copy is needed because the for loop's i is shared by all the lambdas;
                    // without it, each would pass count.
                    int number = i;
                    Button(choice + i, panel.transform, () => pick(number));
                }
                return panel;
            }
            gm.Decoration = Panel("StylePanel", "BrushDecoration", gm.BrushDecoration, "BrushStyle", 7, gm.BrushStyle);
            gm.ColorPanel = Panel("ColorPanel", "spraycolor_Btn", gm.spraycolor_Btn, "HairColor", 7, gm.HairColor);
            gm.EyeBrowPanel = Panel("EyeBrowPanel", "EyeBrowButton", gm.EyeBrowButton, "EyeBrowSelect", 11, gm.EyeBrowSelect);
            Button("EyeLashesButton", null, gm.EyeLashesButton);
            gm.BlushOnPanel = Panel("BlushPanel", "BlushOnButton", gm.BlushOnButton, "BlushONSelect", 9, gm.BlushONSelect);
            gm.OpenEyeShadePanel = Panel("EyeShadePanel", "EyeShadeOnButton", gm.EyeShadeOnButton, "EyeShadeSelect", 11, gm.EyeShadeSelect);
            gm.CloseLipsShadePanel = Panel("LipsPanel", "LipstickOnButton", gm.LipstickOnButton, "LipstickShadeSelect", 11, gm.LipstickShadeSelect);
            gm.LensShadePanel = Panel("LensPanel", "LensOnButton", gm.LensOnButton, "LensShadeSelect", 11, gm.LensShadeSelect);
            gm.EyeLashesShadePanel = Panel("LashesPanel", "LashEywOnButton", gm.LashEywOnButton, "LashesShadeSelect", 9, gm.LashesShadeSelect);
            gm.basepanel = Panel("BasePanel", "BaseOnButton", gm.BaseOnButton, "BaseShadeSelect", 3, gm.BaseShadeSelect);
            gm.Jwelrypanel = Panel("JewelleryPanel", "JwelryOnButton", gm.JwelryOnButton, "JwelrySelect", 11, gm.JwelrySelect);
            gm.Dresspanel = Panel("DressPanel", "DressOnButton", gm.DressOnButton, "DressColor", 7, gm.DressColor);
            gm.decopanel = Panel("DecorationPanel", "DecorationOnButton", gm.DecorationOnButton, "DecoSelect", 11, gm.DecoSelect);
            // Holds the twelve panels in creation order, so StylePanel is index 0 and ColorPanel
            // index 1; EyeLashesButton added none.
            gm.panel = panels.ToArray();

            // The Salon's own rewarded-video popup, which VideoLock shows; the menu builds a
            // separate one.
            GameObject videoPopup = VideoPopup();
            // Finds the item button by name, so it only works for buttons that Panel made above; a
            // missing name gives null and the next line throws. The item turns non-interactable,
            // which Show prints as locked, and a child button named item plus icon runs the
            // unlock.
            GameObject Lock(string item, string icon, Action unlock)
            {
                GameObject itemButton = Engine.Find(item);
                itemButton.GetComponent<Button>().interactable = false;
                return Button(item + icon, itemButton.transform, unlock).gameObject;
            }
            GameObject CoinLock(string item, int price)
            {
                // The icon, such as DressColor5Lock, calls economy.UnlockItem with the price.
                return Lock(item, "Lock", () => economy.UnlockItem(price));
            }
            GameObject VideoLock(string item)
            {
                // UnlockByVideo runs before the popup appears. The icon is named item plus Video,
                // such as DressColor6Video.
                return Lock(item, "Video", () => { economy.UnlockByVideo(); videoPopup.SetActive(true); });
            }
            // All four lock icons sit inside hidden panels, so they can be clicked only once their
            // panel is active.
            economy.LockIcons = new[] { CoinLock("DressColor5", -20), CoinLock("JwelrySelect10", -30) };
            economy.VideosIcon = new[] { VideoLock("DressColor6"), VideoLock("DecoSelect10") };
            // NotEnoughCoins and VarificationPanel start hidden, and their buttons close them; yes
            // calls economy.yes first.
            economy.NotEnoughCoins = Obj("NotEnoughCoins", null, 0, 0, false);
            Button("CloseNotEnoughCoins", economy.NotEnoughCoins.transform, () => economy.NotEnoughCoins.SetActive(false));
            economy.VarificationPanel = Obj("VarificationPanel", null, 0, 0, false);
            Button("yes", economy.VarificationPanel.transform, () => { economy.yes(); economy.VarificationPanel.SetActive(false); });
            Button("no", economy.VarificationPanel.transform, () => economy.VarificationPanel.SetActive(false));
        }

        /// <summary>
        /// The toolbar at y = -2.5: a slot per tool, the tool in it (hidden until its button), the
        /// tool's tip as its first child half a unit above it, and its three Cut animators.
        /// </summary>
        static void Toolbar(GameManager gm)
        {
            // The bar's ScrollRect and ScrollSnapRect, and the one ToolStop collider at y = -4,
            // are shared by all five tools through Wire.
            GameObject bar = Obj("Toolbar", null, 0, -2.5f);
            ScrollRect scroll = bar.AddComponent<ScrollRect>();
            ScrollSnapRect snap = bar.AddComponent<ScrollSnapRect>();
            BoxCollider2D[] stops = { Box<BoxCollider2D>(Obj("ToolStop", bar.transform, 0, -4f), 4f, 0.2f) };
            // These arrays run parallel by index, giving the tool name, tip name and select icon
            // name for each of the five tools.
            string[] tools = { "Scissors", "GrowSpray", "Straightener", "Curler", "ColorSpray" };
            string[] tips = { "Scessor", "Grow", "Straightner", "curly", "SprayColor" };
            string[] selects = { "Scesor_Select", "Spray_Select", "Straight_Select", "curl_Select", "spray_Select" };
            var made = new GameObject[5];
            var icons = new GameObject[5];
            var cuts = new Animator[5][];
            for (int i = 0; i < 5; i++)
            {
                // Slots are 0.8 apart from x = -1.6, so Scissors sits at -1.6 and ColorSpray at
                // 1.6.
                GameObject slot = Obj(tools[i] + "Slot", bar.transform, -1.6f + 0.8f * i, -2.5f);
                icons[i] = Renderer(selects[i], slot.transform, selects[i], slot.transform.position.x, -2.5f).gameObject;
                // The tool starts hidden, while the select icon made just before it stays visible.
                GameObject tool = Obj(tools[i], slot.transform, slot.transform.position.x, -2.5f, false);
                tool.AddComponent<Image>().sprite = new Sprite(tools[i]);
                Box<BoxCollider2D>(tool, 0.6f, 0.6f);
                tool.AddComponent<iTweenScaleHelper>();
                // Every tip gets SicssorCollision. Being created first under the tool is what lets
                // the tip be found later by GetChild(0).
                GameObject tip = Obj(tips[i], tool.transform, tool.transform.position.x, -2f);
                Box<BoxCollider2D>(tip, 0.2f, 0.2f);
                tip.AddComponent<SicssorCollision>();
                // Three hidden animators per tool, children of the bar, such as ScissorsCut1 to
                // ScissorsCut3.
                cuts[i] = new[] { Animator(tools[i] + "Cut1", bar.transform), Animator(tools[i] + "Cut2", bar.transform), Animator(tools[i] + "Cut3", bar.transform) };
                made[i] = tool;
            }

            // The five drag scripts are separate classes with the same fields, set here by name
            // as Unity's inspector sets them.
            void Wire(dynamic tool, int i)
            {
                (tool.Cut1, tool.Cut2, tool.Cut3) = (cuts[i][0], cuts[i][1], cuts[i][2]);
                (tool.SR, tool.SsR, tool.ToolStop, tool.TimeToReactiveTheTool, tool.TimePutTheToolBack) = (scroll, snap, stops, 1f, 0.5f);
            }
            // Like Wire, this binds by name at run time, so a script without these fields fails
            // when this runs, not when it compiles. Only the GrowSpray and Straightener tips get
            // it, beside their SicssorCollision.
            void WireTip(dynamic tip, int i)
            {
                (tip.Cut1, tip.Cut2, tip.Cut3) = (cuts[i][0], cuts[i][1], cuts[i][2]);
            }
            // Wire gives every tool 1 and 0.5 for its two times, where the Tools scene uses 1 and
            // 1.5.
            Wire(made[0].AddComponent<DragTool>(), 0);
            Wire(made[1].AddComponent<SprayDrag>(), 1);
            WireTip(made[1].transform.GetChild(0).gameObject.AddComponent<SprayCollision>(), 1);
            Wire(made[2].AddComponent<StraighterDrag>(), 2);
            WireTip(made[2].transform.GetChild(0).gameObject.AddComponent<StraightCllision>(), 2);
            Wire(made[3].AddComponent<CurlyDrag>(), 3);
            // Kept typed because it also gets colorselection, the ColorPanel that Panels already
            // built, and its own Colorshow button.
            ColorSprawDrag colorSpray = made[4].AddComponent<ColorSprawDrag>();
            Wire(colorSpray, 4);
            colorSpray.colorselection = gm.ColorPanel;
            Button("Colorshow", null, colorSpray.Colorshow);

            (gm.Scesor, gm.Spray, gm.Straight, gm.curl, gm.spray) = (made[0], made[1], made[2], made[3], made[4]);
            (gm.Scesor_Select, gm.Spray_Select, gm.Straight_Select, gm.curl_Select, gm.spray_Select) = (icons[0], icons[1], icons[2], icons[3], icons[4]);
            // Four GameManager buttons for the first four tools; the color spray has none here,
            // only Colorshow.
            Button("Scesor_Btn", null, gm.Scesor_Btn);
            Button("Spray_Btn", null, gm.Spray_Btn);
            Button("Straight_Btn", null, gm.Straight_Btn);
            Button("curl_Btn", null, gm.curl_Btn);
        }

        /// <summary>
        /// The challenge: each level's seven wanted looks, its picture, the stars, the complete and
        /// fail panels, and the coin counts.
        /// </summary>
        static void Challenge(Dictionary<string, GameObject> sections)
        {
            challangeVarifaction challenge = Obj("Challenge").AddComponent<challangeVarifaction>();
            // Builds one level's seven wanted looks in Sections order: entry k is the child of
            // section k at WantedLook's index. Level 2 gives HairLeft1_Straight first ((2 + 0) % 4
            // = 2) and HairFront_Long fourth.
            GameObject[] Wanted(int level)
            {
                var looks = new GameObject[Sections.Length];
                for (int k = 0; k < Sections.Length; k++)
                {
                    looks[k] = sections[Sections[k]].transform.GetChild(WantedLook(level, Sections[k])).gameObject;
                }
                return looks;
            }
            (challenge.level1, challenge.level2, challenge.level3, challenge.level4, challenge.level5) = (Wanted(1), Wanted(2), Wanted(3), Wanted(4), Wanted(5));
            (challenge.level6, challenge.level7, challenge.level8, challenge.level9, challenge.level10) = (Wanted(6), Wanted(7), Wanted(8), Wanted(9), Wanted(10));
            (challenge.level11, challenge.level12, challenge.level13, challenge.level14, challenge.level15) = (Wanted(11), Wanted(12), Wanted(13), Wanted(14), Wanted(15));
            challenge.ChallengeImg = Obj("ChallengeImg", challenge.transform).AddComponent<Image>();
            // Fifteen challenge sprites, challenge0 to challenge14, one per level.
            challenge.ChallengeNo = Sprites("challenge", 15);
            challenge.img = Animator("ChallengeAnimator", challenge.transform, true);
            challenge.Coinshow = Text("Coins", challenge.transform);
            // The complete panel starts hidden, with three hidden FillStar objects, a coin text
            // and Next_Btn inside; FailPanel likewise holds okfail.
            challenge.GameComplete = Obj("CompletePanel", null, 0, 0, false);
            challenge.FillStars = Objects("FillStar", 3, challenge.GameComplete.transform);
            challenge.SuccedCoinshow = Text("CompleteCoins", challenge.GameComplete.transform);
            Button("Next_Btn", challenge.GameComplete.transform, challenge.Next_Btn);
            challenge.GameOverScreen = Obj("FailPanel", null, 0, 0, false);
            Button("okfail", challenge.GameOverScreen.transform, challenge.okfail);
            // done and ImgReplace sit at the root, so they can be clicked without opening any
            // panel.
            Button("done", null, challenge.done);
            Button("ImgReplace", null, challenge.ImgReplace);
        }
    }
}
