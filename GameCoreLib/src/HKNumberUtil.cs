/*
 * Converts int, long and float amounts into short display strings for items, currency, gold and
 * diamonds, picking a format by magnitude thresholds. Large amounts become a count of
 * ten-thousands with a "0K" suffix, or a "Hundred Million" count followed by a ten-thousands part.
 * Every method is static and independent, with no shared state.
 */
using System;
using UnityEngine;

public class HKNumberUtil
{
    /// <summary>
    /// 显示道具数量规则
    /// - 不足100000显示实际数量
    /// - 100000~1亿按万显示
    /// - 1亿以上按亿显示万
    /// </summary>
    /// <param name="itemValue"></param>
    /// <returns></returns>
    public static string ItemValueFormat(int itemValue)
    {
        string returnValue = string.Empty;

        // Example: 123456 takes the second branch, and 123456 * 0.0001 floors to 12, giving
        // "120K". The literal "0K" turns a count of ten-thousands into thousands.
        if (itemValue < 100000)
        {
            returnValue = itemValue.ToString();
        }
        else if (itemValue < 100000000)
        {
            returnValue = (Mathf.FloorToInt(itemValue * 0.0001f)) + "0K";
        }
        else
        {
            var billion = Mathf.FloorToInt(itemValue * 0.00000001f);
            // Remainder below the hundred-million part. For 250,000,000, billion is 2 and this is
            // 50,000,000, giving "2Hundred Million50000K".
            var tenThousand = itemValue - billion * 100000000;

            returnValue = billion + "Hundred Million";
            // Remainders under 100,000 are left out, so 200,050,000 shows only "2Hundred Million".
            if (tenThousand >= 100000)
            {
                returnValue += Mathf.FloorToInt(tenThousand * 0.0001f) + "0K";
            }
        }

        return returnValue;
    }


    /// <summary>
    /// Same thresholds and output as the int overload; the remainder is computed in long arithmetic
    /// through the 100000000L literal.
    /// </summary>
    public static string ItemValueFormat(long itemValue)
    {
        string returnValue = string.Empty;
        if (itemValue < 100000)
        {
            returnValue = itemValue.ToString();
        }
        else if (itemValue < 100000000)
        {
            returnValue = (Mathf.FloorToInt(itemValue * 0.0001f)) + "0K";
        }
        else
        {
            long billion = Mathf.FloorToInt(itemValue * 0.00000001f);
            var tenThousand = itemValue - billion * 100000000L;
            returnValue = billion + "Hundred Million";
            if (tenThousand >= 100000)
            {
                returnValue += Mathf.FloorToInt(tenThousand * 0.0001f) + "0K";
            }
        }
        return returnValue;
    }

    /// <summary>
    /// Same rules for float input. Below 100,000 the default float ToString keeps fractions, so
    /// 12.5 becomes "12.5".
    /// </summary>
    public static string ItemValueFormat(float itemValue)
    {
        string returnValue = string.Empty;
        if (itemValue < 100000)
        {
            returnValue = itemValue.ToString();
        }
        else if (itemValue < 100000000)
        {
            returnValue = (Mathf.FloorToInt(itemValue * 0.0001f)) + "0K";
        }
        else
        {
            float billion = Mathf.FloorToInt(itemValue * 0.00000001f);
            var tenThousand = itemValue - billion * 100000000f;
            returnValue = billion + "Hundred Million";
            if (tenThousand >= 100000)
            {
                returnValue += Mathf.FloorToInt(tenThousand * 0.0001f) + "0K";
            }
        }
        return returnValue;
    }

    /// <summary>
    /// 显示货币规则
    /// - 不足10000显示实际数量
    /// - 10000~100万显示带逗号的数量
    /// - 100万以上按百万显示
    /// </summary>
    /// <param name="itemValue"></param>
    /// <returns></returns>
    public static string CurrencyDisplayRules(int itemValue)
    {
        string str = string.Empty;

        // Examples: 12345 gives n1 = 12 and n2 = 345, so "12,345"; 10005 gives "10,005" because
        // {0:D3} pads the remainder to three digits; 2,500,000 floors to "2M". Negative values and
        // anything under 10,000 print unchanged.
        if (itemValue < 1000000)
        {
            if (itemValue >= 10000)
            {
                int n1 = 0;
                int n2 = 0;
                n1 = Mathf.FloorToInt(itemValue / 1000f);
                n2 = Mathf.FloorToInt(itemValue % 1000f);
                str = n1 + "," + String.Format("{0:D3}", n2);

            }
            else
            {
                str = itemValue.ToString();
            }
        }
        else
        {
            int n = 0;
            n = Mathf.FloorToInt(itemValue / 1000000f);
            str = n + "M";
        }

        return str;
    }

    /// <summary>
    /// Values under ten million are shown in full. IsCeilToInt rounds the ten-thousands part up
    /// instead of down: 12,345,678 gives "12350K" when rounding up and "12340K" when rounding down.
    /// </summary>
    public static string ItemValueFormat_Gold(int itemValue, bool IsCeilToInt)
    {
        string returnValue = string.Empty;
        if (itemValue < 10000000)
        {
            returnValue = itemValue.ToString();
        }
        else if (itemValue < 100000000)
        {
            if (IsCeilToInt)
            {
                returnValue = (Mathf.CeilToInt(itemValue / 10000f)) + "0K";
            }
            else
            {
                returnValue = (Mathf.FloorToInt(itemValue / 10000f)) + "0K";

            }
        }
        else
        {
            int hundredMillion = 0;
            int tenthousand = 0;
            if (IsCeilToInt)
            {
                // A nonzero remainder below 10,000 bumps itemValue to the next multiple of 10,000
                // before the split, so 123,456,789 becomes 123,460,000 and yields "1Hundred
                // Million23460K".
                int value = itemValue % 10000;
                if (value > 0)
                {
                    itemValue = Mathf.FloorToInt(itemValue * 0.0001f + 1f) * 10000;
                }

                hundredMillion = Mathf.FloorToInt(itemValue / 100000000f);
                tenthousand = Mathf.CeilToInt(itemValue % 100000000f / 10000f);
            }
            else
            {
                hundredMillion = Mathf.FloorToInt(itemValue / 100000000f);
                tenthousand = Mathf.FloorToInt(itemValue % 100000000f / 10000f);
            }

            // The ten-thousands part is always appended, even when zero: 200,000,000 yields
            // "2Hundred Million00K".
            returnValue = hundredMillion + "Hundred Million" + tenthousand + "0K";
        }
        return returnValue;
    }

    /// <summary>
    /// Same thresholds, rounding and output as ItemValueFormat_Gold, step for step.
    /// </summary>
    public static string ItemValueFormat_Diamond(int itemValue, bool IsCeilToInt)
    {
        string returnValue = string.Empty;
        if (itemValue < 10000000)
        {
            returnValue = itemValue.ToString();
        }
        else if (itemValue < 100000000)
        {
            if (IsCeilToInt)
            {
                returnValue = (Mathf.CeilToInt(itemValue / 10000f)) + "0K";
            }
            else
            {
                returnValue = (Mathf.FloorToInt(itemValue / 10000f)) + "0K";
            }
        }
        else
        {
            int hundredMillion = 0;
            int tenthousand = 0;
            if (IsCeilToInt)
            {
                int value = itemValue % 10000;
                if (value > 0)
                {
                    itemValue = Mathf.FloorToInt(itemValue * 0.0001f + 1f) * 10000;
                }

                hundredMillion = Mathf.FloorToInt(itemValue / 100000000f);
                tenthousand = Mathf.CeilToInt(itemValue % 100000000f / 10000f);
            }
            else
            {
                hundredMillion = Mathf.FloorToInt(itemValue / 100000000f);
                tenthousand = Mathf.FloorToInt(itemValue % 100000000f / 10000f);
            }

            returnValue = hundredMillion + "Hundred Million" + tenthousand + "0K";
        }
        return returnValue;
    }
}
