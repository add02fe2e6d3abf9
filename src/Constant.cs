/*
 * Holds four mutable static URL strings, paired as splash and exit entries, with one remote text
 * file and one store page each.
 */
using UnityEngine;
public class Constant : MonoBehaviour {
    public static string SPLASH_URL = "http://promo.example/iapp/la/s.txt";
    public static string EXIT_URL = "http://promo.example/iapp/la/e.txt";
    public static string OFFLINE_SPLASH_URL = "https://play.google.com/store/apps/details?id=com.example.games.fighter";
    public static string OFFLINE_EXIT_URL = "https://play.google.com/store/apps/details?id=com.example.game.metrotrainsimulator";
}
