using UnityEngine;

public static class FenriTro {

    // The colour returned last, in 0..255 units.
    private static int lastR;
    private static int lastG;
    private static int lastB;

    /// <summary>
    /// An opaque colour with each channel in min..max-1 (of 255), drawn again while it differs from
    /// the last one by less than diff, summed over the three channels.
    /// </summary>
    public static Color NextBlockColor(int min, int max, int diff) {
        int r, g, b;
        do {
            r = Random.Range(min, max);
            g = Random.Range(min, max);
            b = Random.Range(min, max);
        } while (Mathf.Abs(r - lastR) + Mathf.Abs(g - lastG) + Mathf.Abs(b - lastB) < diff);
        lastR = r;
        lastG = g;
        lastB = b;
        return new Color(r / 255f, g / 255f, b / 255f);
    }

}
