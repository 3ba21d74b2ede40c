/*
 * Formats resource amounts as short strings with a magnitude suffix. It exposes itself through the
 * static Instance, which the click and castle scripts call.
 */
using UnityEngine;

public class CurrencyConverter : MonoBehaviour {

    public static CurrencyConverter instance;

    public static CurrencyConverter Instance {
        get {
            return instance;
        }
    }

    private void Awake() {
        CreateInstance();
    }
    /// <summary>
    /// The first instance to wake keeps the slot; later copies leave it unchanged.
    /// </summary>
    private void CreateInstance() {
        if (instance == null) {
            instance = this;
        }
    }

    /// <summary>
    /// Picks the largest matching power of a thousand and prints two decimals. For example, 1234567
    /// gives 1.23 M and 5e18 gives 5.00 Qi; below 1000 the plain number is printed, so 500 stays
    /// 500. The two flags are not read.
    /// </summary>
    public string GetCurrencyIntoString(float valueToConvert, bool currencyPerSec = false, bool CurrencyPerClick = false)
    {
        string convertedString;
        if (valueToConvert >= 10000000000000000000)
        {
            convertedString = valueToConvert.ToString("F2") + " S";
        }
        else if (valueToConvert >= 1000000000000000000)
        {
            convertedString = (valueToConvert / 1000000000000000000).ToString("F2") + " Qi";
        }
        else if (valueToConvert >= 1000000000000000)
        {
            convertedString = (valueToConvert / 1000000000000000).ToString("F2") + " Q";
        }
        else if (valueToConvert >= 1000000000000)
        {
            convertedString = (valueToConvert / 1000000000000).ToString("F2") + " T";
        }
        else if (valueToConvert >= 1000000000)
        {
            convertedString = (valueToConvert / 1000000000).ToString("F2") + " B";
        }
        else if (valueToConvert >= 1000000)
        {
            convertedString = (valueToConvert / 1000000).ToString("F2") + " M";
        }
        else if (valueToConvert >= 1000)
        {
            convertedString = (valueToConvert / 1000).ToString("F2") + " K";
        }
        else
        {
            convertedString = valueToConvert.ToString();
        }

        // Any result longer than eight characters is cut to its first five and given the S suffix.
        if(convertedString.Length > 8)
        {
            convertedString = convertedString.Substring(0, 5);
            convertedString += " S";
        }

        return convertedString;
    }
}
