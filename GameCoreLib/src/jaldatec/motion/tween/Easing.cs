namespace jaldatec.motion.tween
{
    /// <summary>
    /// An easing function: the value at time _t of a tween that starts at _b, changes by _c and
    /// lasts _d (the usual easing-equation form; the signature is a guess, only the Lua bridge names it).
    /// </summary>
    public delegate float Easing(float _t, float _b, float _c, float _d);
}
