/*
 * Drives a character makeover screen in a Unity scene: UI buttons call its public methods either
 * to open one option panel or to apply a chosen look to the character. On Start it reads
 * LevelSelection.CharacterNumber to give the character its first skin tone and a default dress.
 * Most panel buttons follow one pattern: set the Animator bool "in", hide every object in panel,
 * then show their own panel or tool. Select methods take a number from the button, write it to a
 * public static field and then swap sprites or toggle GameObjects. Because those fields are
 * static, the choices stay readable as GameManager fields after this object and its scene are
 * gone.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{



	#region  SpraySelectionOnButtonPress
	/// <summary>
	/// Tool objects that the matching style buttons activate. At the same moment, each button
	/// deactivates the paired _Select object declared below, so each tool and its _Select partner
	/// must be assigned together in the Inspector.
	/// </summary>
	public GameObject Scesor;
	public GameObject Spray;
	public GameObject Straight;
	public GameObject curl;
	public GameObject spray;
	public GameObject Scesor_Select;
	public GameObject Spray_Select;
	public GameObject Straight_Select;
	public GameObject curl_Select;
	public GameObject spray_Select;
	#endregion


	#region sprayColorselected
	/// <summary>
	/// Hair colours read by HairColor, which only reads indices 0 to 6. A call with number n needs
	/// at least n + 1 entries here, or it throws IndexOutOfRangeException.
	/// </summary>
	public Color[] selectedcolor;
	#endregion

	#region BrushDecorationOn
	/// <summary>
	/// Decoration is the object BrushDecoration opens. StyleHair holds the hair style objects that
	/// BrushStyle switches: every entry is hidden before one of indices 0 to 5 is shown.
	/// </summary>
	public GameObject Decoration;
	public GameObject[] StyleHair;
	#endregion

	#region  BrushColorOn
	/// <summary>
	/// Opened only by spraycolor_Btn, together with the spray tool.
	/// </summary>
	public GameObject ColorPanel;
	#endregion


	#region Eyebrows
	/// <summary>
	/// EyeBrowSelect replaces this renderer's sprite with eyebrowselect[no], for no from 0 to 10.
	/// </summary>
	public SpriteRenderer eyebrow;

	public Sprite[] eyebrowselect;
	#endregion

	#region BlushOn
	/// <summary>
	/// Both EyeBrowButton and EyeLashesButton activate this panel.
	/// </summary>
	public GameObject EyeBrowPanel;
	/// <summary>
	/// BlushONSelect gives this renderer BlushOnOption[no], for no from 0 to 8.
	/// </summary>
	public SpriteRenderer BlushOnDefult; 
	public Sprite[] BlushOnOption;
	public GameObject BlushOnPanel;
	#endregion

	#region  OpenEyeShadeON
	/// <summary>
	/// EyeShadeSelect always changes the open and closed eye shade renderers together, using the
	/// same index. OpenEyeShadeOption and CloseEyeShadeOption must therefore list matching shades
	/// in the same order.
	/// </summary>
	public SpriteRenderer OpenEyeShadeOnDefult; 
	public Sprite[] OpenEyeShadeOption;
	public GameObject OpenEyeShadePanel;
	#endregion

	#region  CloseEyeShadeON
	public SpriteRenderer CloseEyeShadeOnDefult; 
	public Sprite[] CloseEyeShadeOption;
	#endregion


	#region  CloseLipsShadeON
	/// <summary>
	/// Lips use the same pairing: LipstickShadeSelect writes index no to both the closed and the
	/// open renderer, so both option arrays must share one ordering.
	/// </summary>
	public SpriteRenderer CloseLipsShadeOnDefult; 
	public Sprite[] CloseLipsShadeOption;
	public GameObject CloseLipsShadePanel;
	#endregion

	#region  OpenLipsShadeON
	public SpriteRenderer openLipsShadeOnDefult; 
	public Sprite[] openLipsShadeOption;
	#endregion
	

	#region  LensShade
	/// <summary>
	/// LensShadeSelect writes the same sprite to elements 0 and 1 only. The array needs at least
	/// two renderers, and any element past index 1 is never updated.
	/// </summary>
	public SpriteRenderer[] LensDefult; 
	public Sprite[] LensShadeOption;
	public GameObject LensShadePanel ;
	#endregion


	#region  LashesShade
	/// <summary>
	/// EyeLashesDefult takes its sprite from EyeLashesOption for options 0 to 6. EyeLashesObject
	/// decides which lash object is visible; LashesShadeSelect holds the mapping from option number
	/// to object.
	/// </summary>
	public SpriteRenderer EyeLashesDefult; 
	public Sprite[] EyeLashesOption;
	public GameObject EyeLashesShadePanel;
	public GameObject[] EyeLashesObject;
	#endregion

	#region BaseOn
	/// <summary>
	/// Start and BaseShadeSelect replace these sprites. arm must hold at least two renderers, since
	/// both arm[0] and arm[1] are set.
	/// </summary>
	public SpriteRenderer face;
	public SpriteRenderer body;
	public SpriteRenderer[] arm;

	public SpriteRenderer EyeBow;
	public SpriteRenderer close;
	
	#endregion
	
	#region  DressColorOn
	/// <summary>
	/// Each of Dresspanel, basepanel, Jwelrypanel and decopanel is opened by exactly one button
	/// method below.
	/// </summary>
	public GameObject Dresspanel ;
	#endregion

	#region BaseSelect
	/// <summary>
	/// There is one face tone array per character, chosen by LevelSelection.CharacterNumber 0, 1 or
	/// 2. The body and both arm arrays are shared by all characters. BaseShadeSelect reads all of
	/// them with one index, so index n must be the same tone in every array.
	/// </summary>
	public Sprite[] CHaracter1facetone;
	public Sprite[] CHaracter2facetone;
	public Sprite[] CHaracter3facetone;
	public Sprite[] CHaracterbodytone;
	public Sprite[] CHaracterArm1tone;
	public Sprite[] CHaracterArm2tone;
	#endregion


	#region DressSelect
	/// <summary>
	/// Slots 0 to 2 are the default dresses for characters 0 to 2, shown in Start. Slots 3 to 9 are
	/// the choices for DressColor 0 to 6, so all of those calls need ten entries.
	/// </summary>
	public GameObject[] DRessCode;

	#endregion

	#region BaseOn
	public GameObject basepanel;
	#endregion
	
	#region  JwelrySelect
	public GameObject Jwelrypanel ;
	/// <summary>
	/// JwelrySelect(n) shows JwelryOption[n - 1]. JwelrySelect(0) hides them all and shows none.
	/// </summary>
	public GameObject[] JwelryOption ;
	#endregion

	#region DecorationOn
	/// <summary>
	/// Decowork follows the same offset: DecoSelect(n) shows Decowork[n - 1], and DecoSelect(0)
	/// hides every entry.
	/// </summary>
	public GameObject[] Decowork;
	public GameObject decopanel;
	#endregion


	/// <summary>
	/// Every panel-opening button except JwelryOnButton deactivates all of these first. An open
	/// panel closes when another button is pressed only if it is listed here.
	/// </summary>
	public GameObject[] panel;
   
    
    
    #region  IntVariable

    /// <summary>
    /// These selection numbers belong to the class, not to any one instance. They keep their values
    /// across scene loads, including the load done by Home, until code writes them again, so a new
    /// GameManager does not reset them. Each select method writes its field before checking the
    /// range, so an unhandled number is still stored.
    /// </summary>
    public static int Lashes = 0;
    public static int Eyeshade = 0;
    public static int EyeBrow = 0;
    public static int Lips = 0;
    
    /// <summary>
    /// Dress, Decore, HairStyle and Jwelry hold the raw button number, not the array slot that is
    /// shown. For example, Jwelry 3 means JwelryOption[2] is visible, and Dress 2 means
    /// DRessCode[5] is visible.
    /// </summary>
    public static int Dress = 0;
    public static int Base = 0;
    public static int Decore = 0;
    public static int HairStyle = 0;
    public static int Jwelry = 0;

    /// <summary>
    /// HairColorNO, LensNO and BlushNo follow the same rule: they are written first, even for
    /// numbers that change nothing on screen.
    /// </summary>
    public static int HairColorNO = 0;
    public static int LensNO = 0;
    public static int BlushNo = 0;
    #endregion



    #region Audio

    #endregion

    #region  BrushColor
    public GameObject[] TestingColor;

    #endregion

    
    
    #region  AnimatorVariable


    /// <summary>
    /// Every panel button except JwelryOnButton sets this Animator's bool parameter "in" to true;
    /// this class only ever sets it to true.
    /// </summary>
    public Animator img;
    #endregion

    /// <summary>
    /// Clears challangeVarifaction.IsSelection, then applies tone index 0 and the character's
    /// default dress. For example, CharacterNumber 1 gives CHaracter2facetone[0], the shared body
    /// and arm tones at index 0, and only DRessCode[1] active. A CharacterNumber outside 0 to 2
    /// matches no branch, so the sprites and dresses stay as the scene set them.
    /// </summary>
    void Start()
    {

   		// The flag is cleared on every Start, so it begins false each time this scene loads.
   		challangeVarifaction.IsSelection = false;
   

        if (LevelSelection.CharacterNumber == 0)
        {
            face.sprite = CHaracter1facetone[0];
            // Body and arm tones do not depend on the character; only the face array differs
            // between the three branches.
            body.sprite = CHaracterbodytone[0];
            arm[0].sprite = CHaracterArm1tone[0];
            arm[1].sprite = CHaracterArm2tone[0];
            for (int i = 0; i < DRessCode.Length; i++)
            {
                // Every dress is hidden before one is activated, so only one dress is ever
                // visible. The same hide-all-then-show pattern recurs in every selector below.
                DRessCode[i].SetActive(false);
            }
            DRessCode[0].SetActive(true);
        }
        if (LevelSelection.CharacterNumber == 1)
        {
            face.sprite = CHaracter2facetone[0];
            body.sprite = CHaracterbodytone[0];
            arm[0].sprite = CHaracterArm1tone[0];
            arm[1].sprite = CHaracterArm2tone[0];
            for (int i = 0; i < DRessCode.Length; i++)
            {
                DRessCode[i].SetActive(false);
            }
            DRessCode[1].SetActive(true);
        }
        if (LevelSelection.CharacterNumber == 2)
        {
            face.sprite = CHaracter3facetone[0];
            body.sprite = CHaracterbodytone[0];
            arm[0].sprite = CHaracterArm1tone[0];
            arm[1].sprite = CHaracterArm2tone[0];
             for (int i = 0; i < DRessCode.Length; i++)
            {
                DRessCode[i].SetActive(false);
            }
            DRessCode[2].SetActive(true);
        }
    }

    void Extra()
    {
       
    }


    void Update()
    {


	}









     #region  SprayStyleSelect

    /// <summary>
    /// The hair tool buttons toggle this collider: the four style tools disable it and
    /// spraycolor_Btn enables it. No other method in this class changes it.
    /// </summary>
    public EdgeCollider2D facehair;


    /// <summary>
    /// Each style tool button runs the same sequence: start the "in" animation, disable facehair,
    /// hide all panels, activate its tool, then hide that tool's _Select object. The four methods
    /// differ only in which pair they touch.
    /// </summary>
    public void Scesor_Btn()
    {
        img.SetBool("in", true);
        facehair.enabled = false;
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        Scesor.SetActive(true);
        Scesor_Select.SetActive(false);
        
        
    }

    public void Spray_Btn()
    {
        img.SetBool("in", true);
        facehair.enabled = false;
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        Spray.SetActive(true);
        Spray_Select.SetActive(false);
      
    }

    public void Straight_Btn()
    {
        img.SetBool("in", true);
        facehair.enabled = false;
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        Straight.SetActive(true);
        Straight_Select.SetActive(false);
    }

    public void curl_Btn()
    {
        img.SetBool("in", true);
        facehair.enabled = false;
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        curl.SetActive(true);
        curl_Select.SetActive(false);
    }
    #endregion


    #region  sprayColorSelectButton
    /// <summary>
    /// Unlike the style tools, this enables facehair and opens two objects, ColorPanel and spray,
    /// while hiding spray_Select. spray and Spray are separate fields.
    /// </summary>
    public void spraycolor_Btn()
    {
        img.SetBool("in", true);
        facehair.enabled = true;
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        ColorPanel.SetActive(true);
        spray.SetActive(true);
        spray_Select.SetActive(false);
    }

    #endregion


    #region  BrushStyle
    /// <summary>
    /// Opens the Decoration object after hiding the panels. It leaves facehair alone, so the
    /// collider keeps whatever state the last hair tool set.
    /// </summary>
    public void BrushDecoration()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        Decoration.SetActive(true);
    }
    #endregion


    #region  EyeBrow  EyeLashes  Blusho  OpenEyeshadow  CloseEyeShade   CloseLipsShade   OpenLipsShade    lensshade   Basecolor   Dress    Decoration
    /// <summary>
    /// The makeover buttons below share one shape: set "in", hide everything in panel, activate one
    /// panel.
    /// </summary>
    public void EyeBrowButton()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        EyeBrowPanel.SetActive(true);
    }

    public void EyeLashesButton()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        EyeBrowPanel.SetActive(true);
    }
    public void BlushOnButton()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        BlushOnPanel.SetActive(true);
    }
    public void LipstickOnButton()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        CloseLipsShadePanel.SetActive(true);
    }

    public void LensOnButton()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        LensShadePanel.SetActive(true);
    }

    
    public void BaseOnButton()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        basepanel.SetActive(true);
    }
    /// <summary>
    /// Activates Jwelrypanel without setting "in" or hiding the other panels, so any panel already
    /// open stays visible alongside it.
    /// </summary>
    public void JwelryOnButton()
    {
        Jwelrypanel.SetActive(true);
    }
    public void DressOnButton()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        Dresspanel.SetActive(true);
    }

    public void DecorationOnButton()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        decopanel.SetActive(true);
    }

    public void EyeShadeOnButton()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        OpenEyeShadePanel.SetActive(true);
    }

    public void LashEywOnButton()
    {
        img.SetBool("in", true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].SetActive(false);
        }
        EyeLashesShadePanel.SetActive(true);
    }
    #endregion


    #region  BrushSelect
    /// <summary>
    /// Records the style in HairStyle and hides every StyleHair entry. For styles 0 to 5 it then
    /// shows StyleHair[Style]; because the loop has just deactivated that entry, the
    /// activeInHierarchy test finds it inactive and the entry ends up active. For example,
    /// BrushStyle(2) leaves only StyleHair[2] active. A Style below 0 or above 6 changes no object
    /// but still overwrites HairStyle.
    /// </summary>
    public void BrushStyle(int Style)
    {
        HairStyle = Style;
        
        if (Style == 0)
        {
            for (int i = 0; i < StyleHair.Length; i++)
            {
                StyleHair[i].SetActive(false);
            }

            if (!StyleHair[0].activeInHierarchy)
            {
                StyleHair[0].SetActive(true);
               
            }
            else if (StyleHair[0].activeInHierarchy)
            {
                StyleHair[0].SetActive(false);
              

            }
           
            
        }
        if(Style == 1)
        {

            for (int i = 0; i < StyleHair.Length; i++)
            {
                StyleHair[i].SetActive(false);
            }
            if (!StyleHair[1].activeInHierarchy)
            {
                StyleHair[1].SetActive(true);
               
            }
            else if (StyleHair[1].activeInHierarchy)
            {
                StyleHair[1].SetActive(false);
               
            }
        }
        if(Style == 2)
        {
            for (int i = 0; i < StyleHair.Length; i++)
            {
                StyleHair[i].SetActive(false);
            }
            
            if (!StyleHair[2].activeInHierarchy)
            {
                StyleHair[2].SetActive(true);
               
            }
            else if (StyleHair[2].activeInHierarchy)
            {
                StyleHair[2].SetActive(false);
                
            }
        }
        if( Style == 3)
        {
            for (int i = 0; i < StyleHair.Length; i++)
            {
                StyleHair[i].SetActive(false);
            }
            
            if (!StyleHair[3].activeInHierarchy)
            {
                StyleHair[3].SetActive(true);
                
            }
            else if (StyleHair[3].activeInHierarchy)
            {
                StyleHair[3].SetActive(false);
                
            }
        }
        if(Style == 4)
        {
            for (int i = 0; i < StyleHair.Length; i++)
            {
                StyleHair[i].SetActive(false);
            }
            
            if (!StyleHair[4].activeInHierarchy)
            {
                StyleHair[4].SetActive(true);
                
            }
            else if (StyleHair[4].activeInHierarchy)
            {
                StyleHair[4].SetActive(false);
                
            }
        }

        if(Style == 5)
        {
            for (int i = 0; i < StyleHair.Length; i++)
            {
                StyleHair[i].SetActive(false);
            }
            if (!StyleHair[5].activeInHierarchy)
            {
                StyleHair[5].SetActive(true);
               
            }
            else if (StyleHair[5].activeInHierarchy)
            {
                StyleHair[5].SetActive(false);
               
            }
        }
        // Style 6 only hides all styles, leaving no hair style object visible.
        if(Style == 6)
        {
            for (int i = 0; i < StyleHair.Length; i++)
            {
                StyleHair[i].SetActive(false);
            }

            
        }

    }


    #endregion


    #region  Hair Color


    /// <summary>
    /// Stores the number in HairColorNO. For 0 to 6 it copies selectedcolor[color] into the static
    /// HairScriptController.mycolor, so the colour is held there rather than in this object. For
    /// example, HairColor(3) sets mycolor to selectedcolor[3]; any other number leaves mycolor
    /// unchanged.
    /// </summary>
    public void HairColor(int color)
    {
        HairColorNO = color;
        if (color == 0)
        {
            HairScriptController.mycolor = selectedcolor[0];
        }
        if (color == 1)
        {
            HairScriptController.mycolor = selectedcolor[1];
        }
        if (color == 2)
        {
            HairScriptController.mycolor = selectedcolor[2];
        }
        if (color == 3)
        {
            HairScriptController.mycolor = selectedcolor[3];
        }
        if (color == 4)
        {
            HairScriptController.mycolor = selectedcolor[4];
        }

        if (color == 5)
        {
            HairScriptController.mycolor = selectedcolor[5];
        }

        if (color == 6)
        {
            HairScriptController.mycolor = selectedcolor[6];
        }

       

    }
    #endregion

   
   
    #region EyeBrow selection
    /// <summary>
    /// For numbers 0 to 10, each branch indexes by its own number, so the renderer ends up with
    /// eyebrowselect[no]. A number inside that range but past the array's length throws
    /// IndexOutOfRangeException; numbers outside 0 to 10 change nothing.
    /// </summary>
    public void EyeBrowSelect(int no)
    {
        EyeBrow = no;
        if (no == 0)
        {
            eyebrow.sprite = eyebrowselect[0];

            
        }

        if (no == 1)
        {
            eyebrow.sprite = eyebrowselect[1];
           
        }
        if (no == 2)
        {
            eyebrow.sprite = eyebrowselect[2];
            
        }
        if (no == 3)
        {
            eyebrow.sprite = eyebrowselect[3];
            
        }
        if (no == 4)
        {
            eyebrow.sprite = eyebrowselect[4];
            
        }
        if (no == 5)
        {
            eyebrow.sprite = eyebrowselect[5];
           
        }
        if (no == 6)
        {
            eyebrow.sprite = eyebrowselect[6];
            
        }
        if (no == 7)
        {
            eyebrow.sprite = eyebrowselect[7];

        }
        if (no == 8)
        {
            eyebrow.sprite = eyebrowselect[8];
         }
        if (no == 9)
        {
            eyebrow.sprite = eyebrowselect[9];
        }
        if (no == 10)
        {
            eyebrow.sprite = eyebrowselect[10]; 
        }
    }
	#endregion
	
	#region  BlushON 
	/// <summary>
	/// Blush uses the same mapping over 0 to 8: BlushOnDefult takes BlushOnOption[no]. Negative
	/// numbers and numbers of 9 or more leave the sprite as it was.
	/// </summary>
	public void BlushONSelect(int no)
    {
        BlushNo = no;
        if (no == 0)
        {
            BlushOnDefult.sprite = BlushOnOption[0];

            
        }

        if (no == 1)
        {
            BlushOnDefult.sprite = BlushOnOption[1];
           
        }
        if (no == 2)
        {
            BlushOnDefult.sprite = BlushOnOption[2];
            
        }
        if (no == 3)
        {
            BlushOnDefult.sprite = BlushOnOption[3];
            
        }
        if (no == 4)
        {
            BlushOnDefult.sprite = BlushOnOption[4];
            
        }
        if (no == 5)
        {
            BlushOnDefult.sprite = BlushOnOption[5];
           
        }
        if (no == 6)
        {
            BlushOnDefult.sprite = BlushOnOption[6];
            
        }
        if (no == 7)
        {
            BlushOnDefult.sprite = BlushOnOption[7];

        }
        if (no == 8)
        {
            BlushOnDefult.sprite = BlushOnOption[8];
         }
        
    }
	#endregion
	
	#region  EyeShadow 
	/// <summary>
	/// For 0 to 10, sets the open renderer first and then the closed one from the same index, so
	/// both always show the same option number. For example, 4 puts OpenEyeShadeOption[4] and
	/// CloseEyeShadeOption[4] in place.
	/// </summary>
	public void EyeShadeSelect(int no)
    {
        Eyeshade = no;
        if (no == 0)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[0];

            // The closed sprite uses the same index as the open one on the line above.
            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[0];
        }

        if (no == 1)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[1];

            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[1];
        }
        if (no == 2)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[2];

            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[2];
        }
        if (no == 3)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[3];

            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[3];
        }
        if (no == 4)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[4];

            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[4];
        }
        if (no == 5)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[5];

            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[5];
        }
        if (no == 6)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[6];

            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[6];
        }
        if (no == 7)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[7];

            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[7];

        }
        if (no == 8)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[8];

            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[8];
         }
        if (no == 9)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[9];

            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[9];
        }
        if (no == 10)
        {
            OpenEyeShadeOnDefult.sprite = OpenEyeShadeOption[10];

            CloseEyeShadeOnDefult.sprite = CloseEyeShadeOption[10];
        }
    }
	#endregion
	
	#region  LipstickShade 
	/// <summary>
	/// Lips work like eye shade: for 0 to 10, the closed and open renderers take
	/// CloseLipsShadeOption[no] and openLipsShadeOption[no]. Both arrays need an entry at every
	/// index the buttons send.
	/// </summary>
	public void LipstickShadeSelect(int no)
    {
        Lips = no;
        if (no == 0)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[0];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[0];
        }

        if (no == 1)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[1];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[1];
        }
        if (no == 2)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[2];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[2];
        }
        if (no == 3)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[3];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[3];
        }
        if (no == 4)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[4];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[4];
        }
        if (no == 5)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[5];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[5];
        }
        if (no == 6)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[6];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[6];
        }
        if (no == 7)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[7];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[7];

        }
        if (no == 8)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[8];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[8];
         }
        if (no == 9)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[9];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[9];
        }
        if (no == 10)
        {
            CloseLipsShadeOnDefult.sprite = CloseLipsShadeOption[10];

            openLipsShadeOnDefult.sprite = openLipsShadeOption[10];
        }
    }
	#endregion
	
	#region  LensShade
	/// <summary>
	/// Sets both lens renderers to LensShadeOption[no] for 0 to 10. For example, 4 puts
	/// LensShadeOption[4] on both LensDefult[0] and LensDefult[1].
	/// </summary>
	public void LensShadeSelect(int no)
    {
        LensNO = no;
        if (no == 0)
        {
            LensDefult[0].sprite = LensShadeOption[0];
            LensDefult[1].sprite = LensShadeOption[0];
        }

        if (no == 1)
        {
            LensDefult[0].sprite = LensShadeOption[1];
            LensDefult[1].sprite = LensShadeOption[1];
        }
        if (no == 2)
        {
            LensDefult[0].sprite = LensShadeOption[2];
            LensDefult[1].sprite = LensShadeOption[2];
        }
        if (no == 3)
        {
            LensDefult[0].sprite = LensShadeOption[3];
            LensDefult[1].sprite = LensShadeOption[3];
        }
        if (no == 4)
        {
            LensDefult[0].sprite = LensShadeOption[4];
            LensDefult[1].sprite = LensShadeOption[4];
        }
        if (no == 5)
        {
            LensDefult[0].sprite = LensShadeOption[5];
            LensDefult[1].sprite = LensShadeOption[5];
        }
        if (no == 6)
        {
            LensDefult[0].sprite = LensShadeOption[6];
            LensDefult[1].sprite = LensShadeOption[6];
        }
        if (no == 7)
        {
            LensDefult[0].sprite = LensShadeOption[7];
            LensDefult[1].sprite = LensShadeOption[7];

        }
        if (no == 8)
        {
			LensDefult[0].sprite = LensShadeOption[8];
            LensDefult[1].sprite = LensShadeOption[8];
         }
        if (no == 9)
        {
			LensDefult[0].sprite = LensShadeOption[9];
            LensDefult[1].sprite = LensShadeOption[9];
        }
        if (no == 10)
        {
			LensDefult[0].sprite = LensShadeOption[10];
            LensDefult[1].sprite = LensShadeOption[10];
        }
    }
	#endregion
	
	#region  LashesShade
	/// <summary>
	/// Stores the number in Lashes, hides every EyeLashesObject entry, then shows one. The mapping
	/// is not one to one: 0 shows object 0; 1 to 6 all show object 1 and differ only in
	/// EyeLashesDefult's sprite, EyeLashesOption[no]; 7 shows object 3 and 8 shows object 2. For
	/// example, 4 activates EyeLashesObject[1] with EyeLashesOption[4].
	/// </summary>
	public void LashesShadeSelect(int no)
    {
        Lashes = no;
        if (no == 0)
        {
			for(int i=0;i<EyeLashesObject.Length;i++)
			{
				EyeLashesObject[i].SetActive(false);
			}
            // After the loop every lash object is hidden, so activating index 0 leaves exactly one
            // visible.
            EyeLashesObject[0].SetActive(true);
            EyeLashesDefult.sprite = EyeLashesOption[0];
        }

        if (no == 1)
        {
			for(int i=0;i<EyeLashesObject.Length;i++)
			{
				EyeLashesObject[i].SetActive(false);
			}
            EyeLashesObject[1].SetActive(true);
            EyeLashesDefult.sprite = EyeLashesOption[1];
        }
        if (no == 2)
        {
			for(int i=0;i<EyeLashesObject.Length;i++)
			{
				EyeLashesObject[i].SetActive(false);
			}
            EyeLashesObject[1].SetActive(true);
            EyeLashesDefult.sprite = EyeLashesOption[2];
        }
        if (no == 3)
        {
			for(int i=0;i<EyeLashesObject.Length;i++)
			{
				EyeLashesObject[i].SetActive(false);
			}
            EyeLashesObject[1].SetActive(true);
            EyeLashesDefult.sprite = EyeLashesOption[3];
        }
        if (no == 4)
        {
			for(int i=0;i<EyeLashesObject.Length;i++)
			{
				EyeLashesObject[i].SetActive(false);
			}
            EyeLashesObject[1].SetActive(true);
            EyeLashesDefult.sprite = EyeLashesOption[4];
        }
        if (no == 5)
        {
			for(int i=0;i<EyeLashesObject.Length;i++)
			{
				EyeLashesObject[i].SetActive(false);
			}
            EyeLashesObject[1].SetActive(true);
            EyeLashesDefult.sprite = EyeLashesOption[5];
        }
        if (no == 6)
        {
			for(int i=0;i<EyeLashesObject.Length;i++)
			{
				EyeLashesObject[i].SetActive(false);
			}
            EyeLashesObject[1].SetActive(true);
            EyeLashesDefult.sprite = EyeLashesOption[6];
        }
        if (no == 7)
        {
			for(int i=0;i<EyeLashesObject.Length;i++)
			{
				EyeLashesObject[i].SetActive(false);
			}
            // Option 7 switches only the object; EyeLashesDefult keeps the sprite from the last
            // option between 0 and 6.
            EyeLashesObject[3].SetActive(true);
           

        }
        if (no == 8)
        {
			for(int i=0;i<EyeLashesObject.Length;i++)
			{
				EyeLashesObject[i].SetActive(false);
			}
            EyeLashesObject[2].SetActive(true);
           
         }
       
    }
	#endregion
	
	#region BaseShade
	/// <summary>
	/// Stores Base, picks the face array by LevelSelection.CharacterNumber, and indexes it, the
	/// shared body array and both arm arrays with no. Only 0 to 2 are handled, so each tone array
	/// needs three entries. For example, character 0 with no 2 gives CHaracter1facetone[2],
	/// CHaracterbodytone[2], CHaracterArm1tone[2] on arm[0] and CHaracterArm2tone[2] on arm[1].
	/// </summary>
	public void BaseShadeSelect(int no)
    {
        Base = no;
        if (no == 0)
        {
            // The character number is read at call time, so the tone follows
            // LevelSelection.CharacterNumber even if it changed after Start. A number outside 0 to
            // 2 changes nothing.
            if (LevelSelection.CharacterNumber == 0)
            {
                face.sprite = CHaracter1facetone[0];
                body.sprite = CHaracterbodytone[0];
                arm[0].sprite = CHaracterArm1tone[0];
                arm[1].sprite = CHaracterArm2tone[0];
            }
            else if (LevelSelection.CharacterNumber == 1)
            {
                face.sprite = CHaracter2facetone[0];
                body.sprite = CHaracterbodytone[0];
                arm[0].sprite = CHaracterArm1tone[0];
                arm[1].sprite = CHaracterArm2tone[0];
            }
            else if (LevelSelection.CharacterNumber == 2)
            {
                face.sprite = CHaracter3facetone[0];
                body.sprite = CHaracterbodytone[0];
                arm[0].sprite = CHaracterArm1tone[0];
                arm[1].sprite = CHaracterArm2tone[0];
            }
            
        }
            
        if (no == 1)
        {
            if (LevelSelection.CharacterNumber == 0)
            {
                face.sprite = CHaracter1facetone[1];
                body.sprite = CHaracterbodytone[1];
                arm[0].sprite = CHaracterArm1tone[1];
                arm[1].sprite = CHaracterArm2tone[1];
            }
            else if (LevelSelection.CharacterNumber == 1)
            {
                face.sprite = CHaracter2facetone[1];
                body.sprite = CHaracterbodytone[1];
                arm[0].sprite = CHaracterArm1tone[1];
                arm[1].sprite = CHaracterArm2tone[1];
            }
            else if (LevelSelection.CharacterNumber == 2)
            {
                face.sprite = CHaracter3facetone[1];
                body.sprite = CHaracterbodytone[1];
                arm[0].sprite = CHaracterArm1tone[1];
                arm[1].sprite = CHaracterArm2tone[1];
            }

        }
        
            if (no == 2)
        {
            if (LevelSelection.CharacterNumber == 0)
            {
                face.sprite = CHaracter1facetone[2];
                body.sprite = CHaracterbodytone[2];
                arm[0].sprite = CHaracterArm1tone[2];
                arm[1].sprite = CHaracterArm2tone[2];
            }
            else if (LevelSelection.CharacterNumber == 1)
            {
                face.sprite = CHaracter2facetone[2];
                body.sprite = CHaracterbodytone[2];
                arm[0].sprite = CHaracterArm1tone[2];
                arm[1].sprite = CHaracterArm2tone[2];
            }
            else if (LevelSelection.CharacterNumber == 2)
            {
                face.sprite = CHaracter3facetone[2];
                body.sprite = CHaracterbodytone[2];
                arm[0].sprite = CHaracterArm1tone[2];
                arm[1].sprite = CHaracterArm2tone[2];
            }

        }
        
    }
	#endregion
	
	#region  JwelryShade 
	/// <summary>
	/// Option numbers are shifted by one: 0 removes all jewellery, and n from 1 to 10 shows only
	/// JwelryOption[n - 1]. For example, JwelrySelect(3) hides all and then activates
	/// JwelryOption[2]. Numbers above 10 set Jwelry but leave the objects as they were.
	/// </summary>
	public void JwelrySelect(int no)
    {
        Jwelry = no;
        if (no == 0)
        {
            // Option 0 ends after this loop, leaving no jewellery active.
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
        }
        if (no == 1)
        {
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
            JwelryOption[0].SetActive(true);
        }
            
        if (no == 2)
        {
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
            JwelryOption[1].SetActive(true);
        }
        if (no == 3)
        {
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
            JwelryOption[2].SetActive(true);

        }
        if (no == 4)
        {
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
            JwelryOption[3].SetActive(true);
        }
        if (no == 5)
        {
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
            JwelryOption[4].SetActive(true);
        }
        if (no == 6)
        {
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
            JwelryOption[5].SetActive(true);
        }
        if (no == 7)
        {
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
            JwelryOption[6].SetActive(true);
        }
        if (no == 8)
        {
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
            JwelryOption[7].SetActive(true);
        }
        if (no == 9)
        {
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
            JwelryOption[8].SetActive(true);
        }
            if (no == 10)
        {
            for (int i = 0; i < JwelryOption.Length; i++)
            {
                JwelryOption[i].SetActive(false);
            }
            JwelryOption[9].SetActive(true);
        }
    }
	#endregion
	
	#region DressSelect
	/// <summary>
	/// Colours map to DRessCode[color + 3], because slots 0 to 2 hold the per-character defaults
	/// used by Start. For example, DressColor(2) shows only DRessCode[5]. Numbers outside 0 to 6
	/// keep the current dress but still set Dress.
	/// </summary>
	public void DressColor(int color)
    {
        Dress = color;
        if (color == 0)
        {
            for (int i = 0; i < DRessCode.Length; i++)
            {
                DRessCode[i].SetActive(false);
            }
            // The first colour sits at index 3, after the three default dresses.
            DRessCode[3].SetActive(true);
        }
		if (color == 1)
        {
            for (int i = 0; i < DRessCode.Length; i++)
            {
                DRessCode[i].SetActive(false);
            }
            DRessCode[4].SetActive(true);
        }
        if (color == 2)
        {
            for (int i = 0; i < DRessCode.Length; i++)
            {
                DRessCode[i].SetActive(false);
            }
            DRessCode[5].SetActive(true);
        }
        if (color == 3)
        {
            for (int i = 0; i < DRessCode.Length; i++)
            {
                DRessCode[i].SetActive(false);
            }
            DRessCode[6].SetActive(true);
        }
        if (color == 4)
        {
            for (int i = 0; i < DRessCode.Length; i++)
            {
                DRessCode[i].SetActive(false);
            }
            DRessCode[7].SetActive(true);
        }
		if (color == 5)
        {
            for (int i = 0; i < DRessCode.Length; i++)
            {
                DRessCode[i].SetActive(false);
            }
            DRessCode[8].SetActive(true);
        }
        if (color == 6)
        {
            for (int i = 0; i < DRessCode.Length; i++)
            {
                DRessCode[i].SetActive(false);
            }
            DRessCode[9].SetActive(true);
        }
    }
	#endregion
	
	#region  DecorationSelect
	/// <summary>
	/// Decoration mirrors JwelrySelect: 0 hides every Decowork entry, and n from 1 to 10 shows only
	/// Decowork[n - 1]. For example, 7 activates Decowork[6].
	/// </summary>
	public void DecoSelect(int no)
    {
        Decore = no;
        if (no == 0)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
        }
        if (no == 1)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
            Decowork[0].SetActive(true);
        }

        if (no == 2)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
            Decowork[1].SetActive(true);
        }
        if (no == 3)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
            Decowork[2].SetActive(true);

        }
        if (no == 4)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
            Decowork[3].SetActive(true);
        }
        if (no == 5)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
            Decowork[4].SetActive(true);
        }
        if (no == 6)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
            Decowork[5].SetActive(true);
        }
        if (no == 7)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
            Decowork[6].SetActive(true); 

        }
		if (no == 8)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
            Decowork[7].SetActive(true);
        }
        if (no == 9)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
            Decowork[8].SetActive(true);
        }
        if (no == 10)
        {
            for (int i = 0; i < Decowork.Length; i++)
            {
                Decowork[i].SetActive(false);
            }
            Decowork[9].SetActive(true);
        }
    }
	#endregion
	
	

    #region  HomeButton
    /// <summary>
    /// Loads the scene named "menu" by name; Unity finds it only if that scene is in the build's
    /// scene list. The load does not clear the static selection fields above.
    /// </summary>
    public void Home()
    {
        SceneManager.LoadScene("menu");
    }
    #endregion














}
