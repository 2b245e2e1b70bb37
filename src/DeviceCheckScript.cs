/*
 * Measures the Android screen and sorts it into size and aspect classes that other code reads
 * through static fields. Awake computes the screen diagonal in inches from the pixel counts and
 * DPI. It then matches the main camera's aspect against a fixed list of ratios. isAndroidPhone
 * recomputes the diagonal on demand. androidDevType buckets whatever diagonal was last stored, so
 * one of those two must have run first.
 */
using UnityEngine;

public class DeviceCheckScript : MonoBehaviour {

    public enum ScreenAspect {
        ASPECT_3_2 = 0,
        ASPECT_4_3 = 1,
        ASPECT_5_3 = 2,
        ASPECT_16_9 = 3,
        ASPECT_16_10 = 4,
        ASPECT_80_47 = 5,
        ASPECT_128_69 = 6,
        ASPECT_128_75 = 7,
        ASPECT_427_240 = 8,
    };

    static float screenWidthInches, screenHeightInches;
    public static double androidDevSize;
    public static ScreenAspect m_curAspectRatio;

    /// <summary>
    /// Subtracting and dividing by H reduces the test to |W/H - aspect| &lt;= 0.02. For a camera
    /// aspect of 1.7778, 16:9 gives 0 and 427:240 gives about 0.0014, so both ratios match.
    /// </summary>
    private bool isAspectRatio(int W, int H)
    {
        if(Mathf.Abs((W - (Camera.main.aspect * H)) / H) <= 0.02f)
        {
            return true;
        }
        return false;
    }

    void Awake()
    {
        screenWidthInches = DisplayMetricsAndroid.WidthPixels / DisplayMetricsAndroid.XDPI;
        screenHeightInches = DisplayMetricsAndroid.HeightPixels / DisplayMetricsAndroid.YDPI;
        // The diagonal comes from Pythagoras: a screen 3 inches by 4 inches gives 5.
        androidDevSize = Mathf.Sqrt(Mathf.Pow(screenWidthInches, 2f) + Mathf.Pow(screenHeightInches, 2f));

        detectAspectRatio();
    }

    public static bool isAndroidPhone()
    {
        screenWidthInches = DisplayMetricsAndroid.WidthPixels / DisplayMetricsAndroid.XDPI;
        screenHeightInches = DisplayMetricsAndroid.HeightPixels / DisplayMetricsAndroid.YDPI;
        androidDevSize = Mathf.Sqrt(Mathf.Pow(screenWidthInches, 2f) + Mathf.Pow(screenHeightInches, 2f));

        // A diagonal of exactly 6 inches counts as a phone here.
        if(androidDevSize > 6)
        {
            return false;
        }

        return true;
    }
       

    /// <summary>
    /// Every test runs with no early exit, so the last matching ratio wins: an aspect of 1.7778
    /// ends as ASPECT_427_240, not ASPECT_16_9. If no ratio matches, m_curAspectRatio keeps its
    /// previous value, which starts as ASPECT_3_2.
    /// </summary>
    void detectAspectRatio()
    {
        if (isAspectRatio(3, 2))
        {
            // set to 3_2
            m_curAspectRatio = ScreenAspect.ASPECT_3_2;
        }

        if (isAspectRatio(4, 3))
        {
            // set to 4_3
            m_curAspectRatio = ScreenAspect.ASPECT_4_3;
        }

        if (isAspectRatio(5, 3))
        {
            // set to 5_3
            m_curAspectRatio = ScreenAspect.ASPECT_5_3;
        }

        if (isAspectRatio(16, 9))
        {
            // set to 16_9
            m_curAspectRatio = ScreenAspect.ASPECT_16_9;
        }

        if (isAspectRatio(16, 10))
        {
            // set to 16_10
            m_curAspectRatio = ScreenAspect.ASPECT_16_10;
        }

        if (isAspectRatio(80, 47))
        {
            // set to 80_47
            m_curAspectRatio = ScreenAspect.ASPECT_80_47;
        }

        if (isAspectRatio(128, 69))
        {
            // set to 128_69
            m_curAspectRatio = ScreenAspect.ASPECT_128_69;
        }

        if (isAspectRatio(128, 75))
        {
            // set to 128_75
            m_curAspectRatio = ScreenAspect.ASPECT_128_75;
        }

        if (isAspectRatio(427, 240))
        {
            // set to 427_240
            m_curAspectRatio = ScreenAspect.ASPECT_427_240;
        }
    }

    /// <summary>
    /// Reads androidDevSize as last set by Awake or isAndroidPhone. Sizes of exactly 6, 8 or 11,
    /// and above 11, all fall to the last branch.
    /// </summary>
    public static string androidDevType()
    {

        if(androidDevSize > 6 && androidDevSize < 8)
        {
            return "androidTAB7inches";
        }
        else if (androidDevSize > 8 && androidDevSize < 11)
        {
            return "androidTAB10inches";
        }
        else if (androidDevSize < 6)
        {
            return "androidPhone";
        }
        else
        {
            return "checkforkindle";
        }

    }

}
