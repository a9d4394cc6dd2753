/*
 * Builds a row of star icons under a UI grid from a template, giving the first _count slots a
 * filled sprite and the rest a blank one. It then attaches a particle effect to the last filled
 * star. With isPlayFx set, that star first scales up over one second, and the effect plays and is
 * set to self-destroy once the tween finishes. Otherwise the effect plays at once.
 */
using UnityEngine;

public class SoulWeakenStarInfo : MonoBehaviour
{
    public UIGrid g_Grid;
    public UILabel l_Name;
    public GameObject g_Star;
    public GameObject ps_Star;
    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }
    public  void SetData(int _count,string _name,bool isPlayFx =false,int _type = 6)
    {
        l_Name.text = _name;
        // Children are destroyed immediately so that childCount drops on each pass; a deferred
        // destroy would leave the count unchanged and keep the loop running.
        while (g_Grid.transform.childCount > 0)
        {
            GameObject.DestroyImmediate(g_Grid.transform.GetChild(0).gameObject);
        }
        for (int i = 0; i < _type; i++)
        {
            GameObject star = GameObject.Instantiate(g_Star);
            if (!star.activeSelf)
            {
                star.SetActive(true);
            } 
            star.transform.parent = g_Grid.transform;
            star.transform.localPosition = Vector3.zero;
            star.transform.localScale = Vector3.one;
            // Example: with _count 3 and _type 6, slots 0–2 get the star sprite and slots 3–5 get
            // an empty sprite name.
            if(i< _count)
            {
                star.GetComponent<UISprite>().spriteName = "DC_UI_Com_Star";
            }
            else
            {
                star.GetComponent<UISprite>().spriteName = string.Empty;
            }
        }
        g_Grid.Reposition();

        if(isPlayFx)
        {
         GameObject starFx = GameObject.Instantiate(ps_Star);
         // Index _count - 1 selects the last filled star, so a _count of 3 gives index 2.
         Transform _starGameObject = g_Grid.GetChild(_count - 1);
        if (_starGameObject != null)
        {
            starFx.transform.parent = _starGameObject.transform;
            starFx.transform.localPosition = Vector3.zero;
            starFx.transform.localScale = Vector3.one;
       
            TweenScale ts = TweenScale.Begin(_starGameObject.gameObject, 1f, new Vector3(3, 3, 3));
            ts.method = UITweener.Method.EaseInOut;
            // When the tween ends, the star's scale is reset to one, and the effect gets a
            // one-second self-destroy before it plays.
            EventDelegate.Add(ts.onFinished, delegate () {
                ts.value = Vector3.one;
                starFx.AddComponent<Assets.HKBaseRes.HKArtScripts.HKSelfDestroy>().destroyTime = 1;
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(starFx.GetComponent<ParticleSystem>(), isPlayFx, false);
            });
        }
        return;
        }
        // With no filled star there is no slot to attach the effect to, so this path stops here.
        if (_count <= 0)
        {
            return;
        }
        GameObject starFxNoPlayer = GameObject.Instantiate(ps_Star);
        Transform _star = g_Grid.GetChild(_count - 1);
        if (_star != null)
        {
            starFxNoPlayer.transform.parent = _star.transform;
            starFxNoPlayer.transform.localPosition = Vector3.zero;
            starFxNoPlayer.transform.localScale = Vector3.one;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(starFxNoPlayer.GetComponent<ParticleSystem>(), isPlayFx, false);
        }
    }
     
 
}
