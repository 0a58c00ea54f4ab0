/*
 * Builds the Tools scene. Each strand tool is a small sprite object made by ToolAt. It gets rows
 * of strands from Strands, hidden animators, timings of 1 and 1.5, and a hidden toolbar copy from
 * ToolbarCopy that brings the tool back. A tool's rows share positions, and the later rows start
 * hidden. The curler, the face, an add-on tool beside it and a menu button follow.
 */
using UnityEngine;
using static Example.Kit;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// The strand tools, each over its own row of strands and with its toolbar copy, a button
        /// that brings the tool out again: Drag with ToolOther (y = 7), Tool (y = 4), ToolSpray
        /// (y = -0.5), DragStraight with ToolStraight (y = -3.5), DragCurl, and DragAdon beside
        /// the face.
        /// </summary>
        static void Tools()
        {
            StrandScissors();
            StrandCutter();
            StrandSpray();
            StrandStraightener();

            // The curler gets no strands, only three hidden root animators.
            DragCurl curl = ToolAt<DragCurl>("Curler", 3f, -7f);
            (curl.Cut1, curl.Cut2, curl.Cut3) = (Animator("CurlerCut1"), Animator("CurlerCut2"), Animator("CurlerCut3"));

            // The face is tagged face, has a 0.6 collider and sits at (1, 2.5); the add-on tool
            // starts at (-0.5, 1.5).
            GameObject face = Renderer("Face", null, "face", 1f, 2.5f).gameObject;
            face.tag = "face";
            Box<BoxCollider2D>(face, 0.6f, 0.6f);
            ToolAt<DragAdon>("AddOn", -0.5f, 1.5f);

            Button("Menu", null, () => UnityEngine.SceneManagement.SceneManager.LoadScene("menu"));
        }

        /// <summary>
        /// Makes a sprite object named and drawn as name, with a 0.2 by 0.2 box collider and the
        /// script T.
        /// </summary>
        static T ToolAt<T>(string name, float x, float y) where T : MonoBehaviour, new()
        {
            GameObject tool = Renderer(name, null, name, x, y).gameObject;
            Box<BoxCollider2D>(tool, 0.2f, 0.2f);
            return tool.AddComponent<T>();
        }

        /// <summary>
        /// The toolbar copy: pressed, it hides and brings the tool out again.
        /// </summary>
        static GameObject ToolbarCopy(GameObject tool)
        {
            // Declared first because a local can't be read inside a lambda in its own initializer;
            // the lambda then hides its own button and shows the tool. The copy starts hidden, so
            // Click refuses it until something activates it.
            GameObject copy = null;
            copy = Button(tool.name + "Icon", null, () => { copy.SetActive(false); tool.SetActive(true); }).gameObject;
            copy.SetActive(false);
            return copy;
        }

        /// <summary>
        /// A row of strands at y, spacing apart from firstX, tagged from the first tag number on.
        /// </summary>
        static GameObject[] Strands<T>(string prefix, float y, int firstTag, bool active = true, int count = 7, float spacing = 1f, float firstX = -3f) where T : Collider2D, new()
        {
            // Strands are numbered from 1: Strands("StrandCut", 7, 8, false) gives StrandCut1 to
            // StrandCut7 at x = -3 to 3, tagged Hair8 to Hair14 and hidden. A firstTag of 0 leaves
            // them untagged. Each gets a 0.2 by 1 collider of type T.
            var strands = new GameObject[count];
            for (int i = 0; i < count; i++)
            {
                strands[i] = Renderer(prefix + (i + 1), null, prefix + (i + 1), firstX + spacing * i, y, active).gameObject;
                if (firstTag > 0)
                {
                    strands[i].tag = "Hair" + (firstTag + i);
                }
                Box<T>(strands[i], 0.2f, 1f);
            }
            return strands;
        }

        /// <summary>
        /// Hidden root animators, named from tool plus Cut1 up to tool plus Cut and count.
        /// </summary>
        static Animator[] Cuts(string tool, int count)
        {
            var cuts = new Animator[count];
            for (int i = 0; i < count; i++)
            {
                cuts[i] = Animator(tool + "Cut" + (i + 1));
            }
            return cuts;
        }

        static void StrandScissors()
        {
            Drag drag = ToolAt<Drag>("StrandScissors", 0f, 5.8f);
            ToolOther other = drag.gameObject.AddComponent<ToolOther>();
            // The chained assignment gives Drag and ToolOther the very same arrays. The three rows
            // overlap at y = 7, with only Hair1 to Hair7 shown, the cut row tagged Hair8 to Hair14
            // and the last row untagged.
            drag.Hairs = other.Hairs = Strands<EdgeCollider2D>("Strand", 7f, 1);
            drag.HairsReplaced = other.HairsReplaced = Strands<EdgeCollider2D>("StrandCut", 7f, 8, false);
            drag.HairsReplacedAgain = other.HairsReplacedAgain = Strands<EdgeCollider2D>("StrandCutAgain", 7f, 0, false);
            (drag.Cut1, drag.Cut2, drag.Cut3) = (Animator("StrandScissorsCut1"), Animator("StrandScissorsCut2"), Animator("StrandScissorsCut3"));
            (drag.TimeToReactiveTheTool, drag.TimePutTheToolBack) = (1f, 1.5f);
            drag.ToolInToolBar = ToolbarCopy(drag.gameObject);
        }

        static void StrandCutter()
        {
            Tool tool = ToolAt<Tool>("StrandCutter", 0f, 3.3f);
            // Tags Hair1 to Hair7 repeat those of the other tools' rows. There are seven
            // animators, as many as strands.
            tool.Hairs = Strands<BoxCollider2D>("CutterStrand", 4f, 1);
            Animator[] cuts = Cuts("StrandCutter", 7);
            (tool.Cut1, tool.Cut2, tool.Cut3, tool.Cut4, tool.Cut5, tool.Cut6, tool.Cut7) = (cuts[0], cuts[1], cuts[2], cuts[3], cuts[4], cuts[5], cuts[6]);
            (tool.TimeToReactiveTheTool, tool.TimePutTheToolBack) = (1f, 1.5f);
            tool.ToolInToolBar = ToolbarCopy(tool.gameObject);
        }

        static void StrandSpray()
        {
            ToolSpray spray = ToolAt<ToolSpray>("StrandSpray", 0f, -1.8f);
            spray.Hairs = Strands<BoxCollider2D>("SprayStrand", -0.5f, 1);
            spray.HairsReplaced = Strands<BoxCollider2D>("SprayStrandNext", -0.5f, 8, false);
            spray.HairsReplacedAgain = Strands<BoxCollider2D>("SprayStrandLast", -0.5f, 0, false);
            // Fourteen animators, split over two tuples for Cut1 to Cut14.
            Animator[] c = Cuts("StrandSpray", 14);
            (spray.Cut1, spray.Cut2, spray.Cut3, spray.Cut4, spray.Cut5, spray.Cut6, spray.Cut7) = (c[0], c[1], c[2], c[3], c[4], c[5], c[6]);
            (spray.Cut8, spray.Cut9, spray.Cut10, spray.Cut11, spray.Cut12, spray.Cut13, spray.Cut14) = (c[7], c[8], c[9], c[10], c[11], c[12], c[13]);
            (spray.TimeToReactiveTheTool, spray.TimePutTheToolBack) = (1f, 1.5f);
            spray.ToolInToolBar = ToolbarCopy(spray.gameObject);
        }

        /// <summary>
        /// Twenty strands tagged Hair1 to Hair20, half a unit apart; strands 1 to 14 each hold their
        /// straight look, and layer k is the straight looks of strands k and k + 7.
        /// </summary>
        static void StrandStraightener()
        {
            DragStraight straight = ToolAt<DragStraight>("StrandStraightener", 0f, -5f);
            // ToolStraight sits beside DragStraight on the same object but gets no fields here.
            straight.gameObject.AddComponent<ToolStraight>();
            // Twenty strands 0.5 apart, from x = -4.75 to 4.75, tagged Hair1 to Hair20.
            GameObject[] strands = Strands<BoxCollider2D>("StraightStrand", -3.5f, 1, true, 20, 0.5f, -4.75f);
            var layers = new GameObject[7][];
            for (int k = 0; k < 7; k++)
            {
                layers[k] = new GameObject[2];
                for (int row = 0; row < 2; row++)
                {
                    // Index k + 7 * row: layer 0 takes StraightStrand1 and StraightStrand8, and
                    // strands 15 to 20 get no straight look.
                    Transform strand = strands[k + 7 * row].transform;
                    // Each straight look is a hidden child at its strand's world position, with an
                    // EdgeCollider2D the size of the strand's collider.
                    layers[k][row] = Renderer(strand.name + "Straight", strand, strand.name + "Straight", strand.position.x, strand.position.y, false).gameObject;
                    Box<EdgeCollider2D>(layers[k][row], 0.2f, 1f);
                }
            }
            (straight.Straitlayer1, straight.Straitlayer2, straight.Straitlayer3, straight.Straitlayer4) = (layers[0], layers[1], layers[2], layers[3]);
            (straight.Straitlayer5, straight.Straitlayer6, straight.Straitlayer7) = (layers[4], layers[5], layers[6]);
            (straight.Cut1, straight.Cut2, straight.Cut3) = (Animator("StrandStraightenerCut1"), Animator("StrandStraightenerCut2"), Animator("StrandStraightenerCut3"));
            (straight.TimeToReactiveTheTool, straight.TimePutTheToolBack) = (1f, 1.5f);
            straight.ToolInToolBar = ToolbarCopy(straight.gameObject);
        }
    }
}
