/*
 * Drives a two-position gear lever drawn with GUITextures. Start sizes the lever base (gearset)
 * from the screen width and puts the knob (gear) in its upper slot. Update reads a vertical drag
 * and moves the knob to the lower or upper slot. The drag comes either from touches that begin on
 * gearset or from the mouse positions stored by OnMouseDown and OnMouseUp. The shared pos1 and
 * pos2 fields carry the drag from those callbacks into Update, and the public static swipegear
 * flag is true while the knob sits in the lower slot.
 */
using UnityEngine;

public class changetexture : MonoBehaviour
{
    public GameObject gear;
    public GUITexture gearset;
    private bool isclicked, isdown, isright, isup;
    public static bool swipegear, park;
    public int p;
    private static bool yesornot;
    private Vector2 pos1 = new Vector2(0, 0);
    private Vector2 pos2 = new Vector2(0, 0);
    private static float customWidth = 1280f;
    private static float customHeight = 800f;
    private static Rect returnRect;

    // Use this for initialization
    void Start()
    {
        Input.multiTouchEnabled = true;
        if (player.currentlevel != 3 && player.currentlevel != 9)
        {
            gear.AddComponent<GUITexture>().texture = Resources.Load("bup") as Texture2D;
        }
        else
            gear.AddComponent<GUITexture>().texture = Resources.Load("bup") as Texture2D;


        // On a 1280-pixel-wide screen the base gets x 1280/35 = 36 (integer division), width 85
        // and height about 182.9, so the knob below lands at x about 35.7 and y about 121.9, 85
        // pixels square.
        gearset.guiTexture.pixelInset = new Rect(Screen.width / 35, 0, Screen.width / 15, Screen.width / 7f);
        print(gearset.pixelInset.width);
        gear.guiTexture.pixelInset = new Rect((gearset.pixelInset.width / 2.38f), gearset.pixelInset.height / 1.5f, (Screen.width / 15),
            Screen.width / 15);

        swipegear = false;
        park = false;
    }
    /// <summary>
    /// Scales a rectangle laid out for 1280x800 to the current screen, so a width of 200 becomes
    /// 300 on a 1920x1200 screen.
    /// </summary>
    public static Rect scaledRect(float x, float y, float width, float height)
    {
        x = x * Screen.width / customWidth;
        y = y * Screen.height / customHeight;
        width = width * Screen.width / customWidth;
        height = height * Screen.height / customHeight;
        returnRect = new Rect(x, y, width, height);
        return returnRect;
    }

    // Update is called once per frame
    void Update()
    {
        // pos1 and pos2 keep their values between frames, so these checks reapply the last drag
        // every frame. Unity screen y grows upward, so a press at y 300 released at y 200 gives
        // 100 > 75 and drops the knob to a ninth of the base height.
        if (pos1.y - pos2.y > 75 && !isright)
        {
            gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x, gearset.guiTexture.pixelInset.height / 9,
                (Screen.width / 15), (Screen.width / 15));
            isdown = true;
            isup = false;
            swipegear = true;
        }
        if (pos1.y - pos2.y < -80 && !isright)
        {
            gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x, gearset.guiTexture.pixelInset.height / 1.5f,
                (Screen.width / 15), (Screen.width / 15));
            isup = true;
            isdown = false;
            swipegear = false;
        }

        if (Input.touches.Length > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (gearset.guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    Debug.Log("change gear....");
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        pos1 = Input.GetTouch(i).position;
                        pos2 = Input.GetTouch(i).position;
                        Debug.Log("change gear....");
                    }
                    if (Input.GetTouch(i).phase == TouchPhase.Moved)
                    {
                        pos2 = Input.GetTouch(i).position;

                        // Moving 3 or more pixels from the starting touch is enough here, unlike
                        // the 75- and 80-pixel thresholds above.
                        if (pos1.y - Input.GetTouch(i).position.y >= 3)
                        {
                            guiControl.buttoncalculations(gear.gameObject.guiTexture.pixelInset.width, gear.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
                            gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x, gearset.guiTexture.pixelInset.height / 9, (Screen.width / 15), (Screen.width / 15));
                            isdown = true;
                            isup = false;
                            swipegear = true;
                            
                        }
                        
                        if (pos1.y - Input.GetTouch(i).position.y <= -3)
                        {
                            gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x, gearset.guiTexture.pixelInset.height / 1.5f,
                (Screen.width / 15), (Screen.width / 15));
                            isup = true;
                            isdown = false;
                            swipegear = false;
                        }
                    }
                }
            }
        }
    }
    void OnMouseDown()
    {
        isclicked = true;
        pos1 = Input.mousePosition;
        pos2 = Input.mousePosition;
    }
    void OnMouseUp()
    {
        // Only pos2 changes on release, so Update compares the press position with the release
        // position.
        isclicked = false;
        pos2 = Input.mousePosition;
    }
    void OnGUI()
    {

    }
}
