/*
 * Keeps an entity's move speed. Load sets it from its argument, and after OnStart each
 * "move_speed" event overwrites it; both go through Convert.ToSingle, which throws for values it
 * cannot convert.
 */
using ElnoDex;
using UnityEngine;
using XLua;

namespace GameCoreLib
{
    [Hotfix]
    public class CharacterControllerComponent : AComponent, ICharacterController
    {
        float moveSpeed;
        CharacterController characterController;

        public override void OnStart()
        {
            base.OnStart();
            this.OnEvent("move_speed", (_speed) => { moveSpeed = System.Convert.ToSingle(_speed); });
        }

        public override void Load<A>(A _a)
        {
            base.Load<A>(_a);
            moveSpeed = System.Convert.ToSingle(_a);
        }
    }
}
