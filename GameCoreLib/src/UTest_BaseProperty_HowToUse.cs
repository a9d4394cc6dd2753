/*
 * Provides two OnGUI buttons that exercise HKBaseSprite's property methods through an empty
 * subclass. The first button reads properties by name, writes move_speed and reads it back both
 * normally and with a true flag. The second registers chained change listeners, writes values, and
 * calls RemovePropertyChangeListener for move_speed before writing again.
 */
using UnityEngine;

public class UTest_BaseProperty_HowToUse : MonoBehaviour
{
  
    private HKSpriteData spriteData;

    private void Start()
    {
    }

    private void OnGUI()
    {
        if (GUILayout.Button("UTest_DynamicProperties"))
        {
            UTest_SpriteL test_SpriteL = new UTest_SpriteL();
            // Binding is skipped when no sprite data is set.
            if (spriteData != null)
            {
                test_SpriteL.BindAllField(spriteData);
            }
            string name = test_SpriteL.GetProperty<string>("m_name");
            HKDebug.Log("first get name ，m_name = " + name, "g", "HKDEBUG");

            float move_speed = test_SpriteL.GetProperty<float>("move_speed");
            HKDebug.Log("first get move speed，move_speed = " + move_speed, "g", "HKDEBUG");


            // 修改属性值
            test_SpriteL.SetProperty<float>("move_speed", 100);
            move_speed = test_SpriteL.GetProperty<float>("move_speed");
            HKDebug.Log("modify after, move_speed = " + move_speed, "g", "HKDEBUG");
            // The second argument is true here, and the log labels the result as template data, to
            // compare with the value read just after SetProperty.
            move_speed = test_SpriteL.GetProperty<float>("move_speed", true);
            HKDebug.Log("template data, move_speed = " + move_speed, "g", "HKDEBUG");

            HKSpriteResistance rs = test_SpriteL.GetProperty<HKSpriteResistance>("local_sprite_resistance");
            HKDebug.Log("ResistanceHit = " + rs.ResistanceHit, "g", "HKDEBUG");
        }

        if (GUILayout.Button("UTest_PropertyListener"))
        {
            UTest_SpriteL test_SpriteL = new UTest_SpriteL();
            test_SpriteL.BindAllField(spriteData);


            // Each AddPropertyChagneListener call returns an object that the next call chains on,
            // so three listeners are registered in one expression, two of them on move_speed.
            test_SpriteL.AddPropertyChagneListener<float>("move_speed", (f, f1) =>
            {
                HKDebug.Log("utest2 = 接收到字段更新 = " + f + "=>" + f1, "g", "HKDEBUG");
            })
            .AddPropertyChagneListener<float>("move_speed", (f, f1) =>
            {
                HKDebug.Log("utest2 = 接收到字段更新 = " + f + "=>" + f1, "g", "HKDEBUG");
            }).AddPropertyChagneListener<string>("m_name", (f, f1) =>
            {
                HKDebug.Log("utest2 = 接收到字段更新 = " + f + "=>" + f1, "g", "HKDEBUG");
            }) ;
            // 修改字段
            test_SpriteL.SetProperty<float>("move_speed", 20);

            // 修改相同则不会触发监听
            test_SpriteL.SetProperty<float>("move_speed", 50);

            test_SpriteL.RemovePropertyChangeListener("move_speed");
            // 被移除后再继续修改则不会在做出响应
            test_SpriteL.SetProperty<float>("move_speed", 100);
            test_SpriteL.SetProperty<string>("m_name", "骷髅王子");
        }
    }
}

/// <summary>
/// 精灵测试用例
/// </summary>
public class UTest_SpriteL : HKBaseSprite
{
    /// <summary>
    /// Run does nothing; the test uses only the property methods inherited from HKBaseSprite.
    /// </summary>
    public override void Run()
    {
    }
}
