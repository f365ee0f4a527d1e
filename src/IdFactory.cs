/*
 * Identifier helpers: NextId keeps a counter in PlayerPrefs so it persists, and RandomString
 * builds eight-character uppercase-alphanumeric codes.
 */
using System.Linq;
using UnityEngine;

public class IdFactory : MonoBehaviour
{
    private const string PP_ID_KEY = "Id_Key";
    private static string _lastRandomString;
    private static readonly System.Random _random = new System.Random();

    public static int NextId
    {
        get
        {
            // With no stored key the result is 1; otherwise the stored value plus one, e.g. stored
            // 5 returns 6 and saves 6.
            int nextId = 1;

            if (PlayerPrefs.HasKey(PP_ID_KEY))
            {
                nextId = PlayerPrefs.GetInt(PP_ID_KEY);
                nextId++;
            }

            PlayerPrefs.SetInt(PP_ID_KEY, nextId);

            return nextId;
        }
    }

    public static string RandomString
    {
        get
        {
            string glyphs = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

            string randomString = new string(
                Enumerable.Repeat(glyphs, 8)
                .Select(s => s[_random.Next(s.Length)])
                .ToArray());

            // Matching only the immediately previous result, it draws again by recursion; earlier
            // repeats are not excluded.
            if (_lastRandomString == randomString)
                return RandomString;

            _lastRandomString = randomString;

            return randomString;
        }
    }
}
