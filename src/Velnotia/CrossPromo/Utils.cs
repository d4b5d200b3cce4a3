/*
 * Helpers of the cross-promo window: the descriptor's colours ("RRGGBB" or "RRGGBBAA", with or
 * without '#'), where the downloaded icon is saved, and a Sprite of that saved icon.
 */
using System;
using System.IO;
using UnityEngine;

namespace Velnotia.CrossPromo
{
    public static class Utils
    {
        public static Color HexStrToColor(string hex)
        {
            hex = hex.TrimStart('#');
            if (hex.Length < 6)
            {
                return Color.white;
            }
            Func<int, float> part = i => Convert.ToInt32(hex.Substring(i, 2), 16) / 255f;
            return new Color(part(0), part(2), part(4), hex.Length >= 8 ? part(6) : 1f);
        }

        public static string GetImagePath()
        {
            return Path.Combine(Application.persistentDataPath, "crosspromo.png");
        }

        public static Sprite GetPromoSprite()
        {
            Texture2D texture = new Texture2D(2, 2);
            texture.LoadImage(File.ReadAllBytes(GetImagePath()));
            return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        }
    }
}
