/*
 * Holds stair dimensions and a maximum stair count as shared constants.
 */
using UnityEngine;

public static class Constants {
    public const float stair_width = 1.0f;
    public const float stair_height = 0.55f;
    public const int max_stair = 22;
}
