/*
 * Seeded pseudo-random source built on a 48-bit linear congruential generator with the same
 * constants as java.util.Random, so equal seeds give equal sequences. Init must run before
 * NextShort; until then NextShort logs an error and returns 0. The state is held in an
 * ObscuredLong and advanced by next on every draw.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class HKRandom
{
    private static HKRandom random;
    public static void Init(int _seed)
    {
        HKDebug.Error("种子:" + _seed + "如果在游戏过程中多次出现，一定要联系阿明 ");
        random = new HKRandom(_seed);
    }
    public static short NextShort()
    {
        if (random == null)
        {
            HKDebug.Error("有傻逼的事情发生了，看到一定联系阿明");
            return 0;
        }
        else
        {
            // Takes a full 32-bit draw and keeps only its low 16 bits.
            short s = (short)(int)random.nextInt();
            HKDebug.Log("种子Short:" + s);
            return s;
        }
    }
    private ObscuredLong Seed;
    private static long multiplier = 0x5DEECE66DL;
    private static long addend = 0xBL;
    private static long mask = (1L << 48) - 1;
    public HKRandom(int _seed)
    {
        Seed = (ObscuredLong)initialScramble(_seed);
    }
    private ObscuredInt nextInt()
    {
        return next(32);
    }
    private ObscuredInt nextInt(int bound)
    {
        if (bound <= 0)
        {
            return 0;
        }
        int r = (int)next(31);
        int m = bound - 1;
        if ((bound & m) == 0) // i.e., bound is a power of 2  
        {
            r = (int)((bound * (long)r) >> 31);
        }
        else
        {
            for (int u = r;
                u - (r = u % bound) + m < 0;
                u = (int)next(31))
                ;
        }
        return r;
    }
    protected ObscuredInt next(int bits)
    {
        // Advances the state as (seed * multiplier + addend) mod 2^48 and returns its top bits.
        var now = (ObscuredLong)(((long)Seed * multiplier + addend) & mask);
        Seed = now;
        return (ObscuredInt)(int)(((long)now) >> (48 - bits));
    }
    private static long initialScramble(long seed)
    {
        return (seed ^ multiplier) & mask;
    }
}
