/*
 * Shows a plot dialog with a title and text for a set number of seconds, then fades it out.
 * PlayPlot stores the content and the duration in static fields and opens the window only when it
 * is not already showing. OnUpdateInfo starts the fade-in once and copies the text into the
 * labels. Update counts down the time and reverses the fade when it reaches zero.
 */
using UnityEngine;

namespace GameCoreLib
{
    [HKUITypeDefine(WindowType = HKUIDefine.WindowType.PlotDialogModalWindow, LayerType = WindowLayerType.ModalWindow)]
    public class HKPlotDialogModalWindow : HKUIWindowBase
    {
        /// <summary>
        /// Static and shared by all instances. It becomes true when the fade-in starts and false
        /// when the countdown ends or the window closes.
        /// </summary>
        static bool isOpen = false;
        public TweenAlpha tween;
        public UILabel titleLabel;
        public UILabel textLabel;
        private static string Title;
        private static string Text;
        /// <summary>
        /// Holds the seconds remaining. PlayPlot resets it, so a call made while the dialog is
        /// showing restarts the timer.
        /// </summary>
        private static float CloseTime = 2f;

        public override void OnOpen()
        {
            base.OnOpen();
        }
        public override void OnClose()
        {
            base.OnClose();
            isOpen = false;
        }

        private static HKPlotDialogModalWindow instance;

        public static void PlayPlot(string _title, string _text, float _staytime = 2f)
        {
            if (isOpen)
            {
            }
            else
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlotDialogModalWindow, false);
            }
            CloseTime = _staytime;
            Title = _title;
            Text = _text;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.PlotDialogModalWindow);
        }

        public override void OnUpdateInfo()
        {
            if (!isOpen)
            {
                tween.PlayForward();
                isOpen = true;
            }
            titleLabel.text = HKTranslateTools.StringToDisplay(Title);
            textLabel.text = HKTranslateTools.StringToDisplay(Text);
            base.OnUpdateInfo();
        }
        void Update()
        {
            if (isOpen)
            {
                CloseTime -= Time.deltaTime;
                // With the default of 2 seconds at 60 fps, this fires after about 120 frames.
                if (CloseTime <= 0)
                {
                    isOpen = false;
                    tween.PlayReverse();
                }
            }
        }
    }
}
