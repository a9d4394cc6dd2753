/*
 * Declares an empty component with no members beyond its AComponent base.
 */
namespace GameCoreLib
{
    using CatLib;
    using ElnoDex;

    public class AppLoadSceneComponent : AComponent
    {
    }
}
