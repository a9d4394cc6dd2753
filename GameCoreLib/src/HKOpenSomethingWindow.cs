/*
 * Shows a newly opened item, for example an unlocked skill. It either holds it in place or flies
 * it to a world position, then closes itself. Show and ShowAndMove build an HKOpenSomethingData
 * and pass it to SetData. SetData may swap in a skill item instance, parents the shown object
 * under moveObj and calls Move. Move either waits hover_duration or tweens moveObj to
 * target_world_pos. MoveComplete closes the window and destroys the shown object. OnClose then
 * runs the stored onComplete once.
 */
using EZ_Pooling;
using GameCoreLib;
using DG.Tweening;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.OpenSomthingWindow, LayerType = WindowLayerType.Tips)]
public class HKOpenSomthingWindow : HKUIWindowBase {
    public GameObject moveObj;
    public GameObject backGroundObj;
    public GameObject skillTitleObj;    
    public ParticleSystem m_openPar;

    public GameObject m_unlockSpell_moveObj;   
    public GameObject m_unlockSpellObj;
    public GameObject m_maskObject;

    public UILabel nameLabel;
    public UILabel msgLabel;
    /// <summary>
    /// The current request; SetData replaces it and MoveComplete and OnClose read it.
    /// </summary>
    private HKOpenSomethingData moveData;


    public void Awake() {
        m_openPar.gameObject.SetActive(false);
    }
    /// <summary>
    /// Hides the background, both skill templates and the title on every open; SetData turns on
    /// what each request needs.
    /// </summary>
    public override void OnOpen() {
        base.OnOpen();
        backGroundObj.SetActive(false);
        m_unlockSpell_moveObj.SetActive(false);
        m_unlockSpellObj.SetActive(false);
        skillTitleObj.SetActive(false);
    }

    public void Show(GameObject _m_showObject,HKCustomDefine.OpenSomthing _something,int _id,float _duration,System.Action _onComplete=null) {

        

        HKOpenSomethingData data= new HKOpenSomethingData();
        // Show never moves: the object is held for _duration seconds and then closed.
        data.disable_move = true;
        data.m_showObject = _m_showObject;
        data.somthing = _something;
        data.onComplete = _onComplete;
        data.id = _id;
        data.hover_duration = _duration;

        SetData(data);
    }
    public void ShowAndMove(GameObject _m_showObject, HKCustomDefine.OpenSomthing _something, bool _move, int _id,Vector3 _target_world_pos,float _hover_duration=1.8f,float _move_duration=1f, System.Action _onComplete = null) {
        HKOpenSomethingData data = new HKOpenSomethingData();
        data.disable_move = !_move;
        data.id = _id;
        data.m_showObject = _m_showObject;
        data.somthing = _something;
        data.target_world_pos = _target_world_pos;
        data.hover_duration = _hover_duration;
        data.move_duration = _move_duration;
        data.onComplete = _onComplete;
     

        SetData(data);
    }



    public void SetData(HKOpenSomethingData _data) {
        moveData = _data;
        // The mask is shown for every request. Role_Skill hides it again, and the title is hidden
        // for kinds the switch does not list.
        ShowOrHideMask(true);
        skillTitleObj.SetActive(true);       
        switch (moveData.somthing) {           
            case HKCustomDefine.OpenSomthing.Role_Skill:
                // Both skill cases replace m_showObject with a fresh copy of a template set up
                // from id; any object passed in is not the one shown.
                SetRoleSkill(false);
                ShowOrHideMask(false);        
                break;


            case HKCustomDefine.OpenSomthing.Role_Skill_Move:
                SetRoleSkill(true);
                break;
            case HKCustomDefine.OpenSomthing.Mercen_Skill:
                SetMercenSkill();
                break;
            case HKCustomDefine.OpenSomthing.Turned_Skill:
                SetTurnedSkill();
                break;
            default:
                skillTitleObj.SetActive(false);
                break;
        }


        // The shown object is placed at moveObj's origin at unit scale, and moveObj is re-centred
        // before moving.
        if (moveObj!=null&&moveData.m_showObject!=null) {
            moveData.m_showObject.transform.parent = moveObj.transform;
            moveData.m_showObject.transform.localScale = Vector3.one;
            moveData.m_showObject.transform.localPosition = Vector3.zero;
            moveObj.transform.localPosition = Vector3.zero;
        }

        if (moveData.disable_move==false) {
             // Only moving requests play the open effect for hover_duration and show the
             // background.
             HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_openPar.gameObject,moveData.hover_duration);
                backGroundObj.SetActive(true);
        }

        Move();
    }

    void SetRoleSkill(bool _move) {
        GameObject go;
        if (_move){
            go= GameObject.Instantiate(m_unlockSpell_moveObj);
        }
        else{
            go = GameObject.Instantiate(m_unlockSpellObj);
        }
        go.SetActive(true);
        var newunlock=go.GetComponent<HKNewUnlockSpellItem>();
        newunlock.InitWithItem(moveData.id);
        moveData.m_showObject = go;
    }
    void SetMercenSkill() {

    }
    void SetTurnedSkill(){
        
    }


    void Move() {

        /** 把以前的移动方法kill掉*/
        moveObj.transform.DOKill();

        // Earlier tweens on moveObj are killed first, so a new request does not finish an old
        // move. A non-moving request closes after hover_duration.
        if (moveData.disable_move == true) {
            /* 延迟一段时间后关闭*/
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(moveData.hover_duration, MoveComplete);
        }
        else {
                // Waits 1.8 seconds, hides the background as the move starts, then reaches
                // target_world_pos in 1 second.
                moveObj.transform.DOMove(moveData.target_world_pos, 1f).OnComplete(MoveComplete)
                    .OnStart(() => {
                        backGroundObj.SetActive(false);
                    }).SetDelay(1.8f);
        }
    }


    void MoveComplete() {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.OpenSomthingWindow,true);
        // The shown object is destroyed after the close request, and the reference is cleared.
        GameObject.Destroy(moveData.m_showObject);
        moveData.m_showObject = null;
    }
    public override void OnClose() {
        base.OnClose();

        m_openPar.gameObject.SetActive(false);


        // onComplete runs once per request and is cleared afterwards.
        if (moveData.onComplete != null) {
            moveData.onComplete();
        }
        moveData.onComplete = null;
    }

    public void ShowOrHideMask(bool _state) {
        m_maskObject.SetActive(_state);
    }
}


/// <summary>
/// One show request; the defaults of 1.8 and 1 seconds match ShowAndMove's defaults.
/// </summary>
public class HKOpenSomethingData {
    public HKCustomDefine.OpenSomthing somthing;
    public int id;

    public Vector3 target_world_pos;

    public System.Action onComplete;

    public float hover_duration=1.8f;
    public float move_duration=1f;

    public bool disable_move = false;

    public GameObject m_showObject;
}
