namespace jaldatec.motion.tween
{
    /// <summary>
    /// An easing curve: the value at p_time of a tween that starts at p_begin, changes by p_change
    /// and lasts p_duration. Only the Lua bridge names it (__Gen_Delegate_Imp71); the parameter list
    /// is the usual easing-equation form, a guess.
    /// </summary>
    public delegate float Easing(float p_time, float p_begin, float p_change, float p_duration);
}
