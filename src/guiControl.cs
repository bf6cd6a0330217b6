/*
 * Chains four static steps that leave their ratios in shared static fields, so buttoncalculations
 * must call them in this order.
 */
using UnityEngine;

public class guiControl : MonoBehaviour
{
    public static float zval, xval, xdashval, ydashval;
    public static float buttonwidth, buttonheight, pageres, minscreen;
    public static void xfun(float buttonwidth, float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }
    public static void xdashfun(float buttonwidth, float pageres, float minscreen)
    {
        xdashval = (buttonwidth * minscreen) / pageres;
    }
    public static void ydashfun(float minscreen, float xdashval)
    {
        ydashval = minscreen / xdashval;
    }
    public static void zfun()
    {
        zval = xval * ydashval;
    }

    /// <summary>
    /// With width 85, height 85, pageres 1280 and minscreen 480, xval is 1, xdashval is 31.875 and
    /// ydashval is about 15.06. zval works out to pageres divided by height, about 15.06.
    /// </summary>
    public static void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
    {


        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }
}
