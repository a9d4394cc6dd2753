namespace Assets.CymeRix.HKModel.HKUI.L
{
    /// <summary>
    /// The logic behind a UI button: which kind it is and the button's interface; a button's logic
    /// overrides what a click or a press does. The base does nothing on either.
    /// </summary>
    public class HKUIBaseL
    {
        public UILogicType logicType;
        public HKUIInterface uiInterface;

        public HKUIBaseL(UILogicType _type, HKUIInterface _interface)
        {
            logicType = _type;
            uiInterface = _interface;
        }

        public virtual void OnClick()
        {
        }

        public virtual void OnPress()
        {
        }
    }
}
