/*
 * Renders one row of the ruins ranking list from a HKUIRuinsRankItemModel: rank, name and
 * progress, plus a job head icon for types 3 or lower. The details button only shows a fixed tip
 * message.
 */
using UnityEngine;

public class HKUIRuinsRankItem : BaseListItem
{
    public HKUICommonPartLittielItem rankItem;
    public UISprite spriteIcon;
    public UILabel labelName;
    public UILabel labelProgressNum;
    public UIButton btnDetails;

    public void Start()
    {
        UIEventListener.Get(this.btnDetails.gameObject).onClick += this.OnDetailsClick;
    }

    public override void OnSetItemData(int index, object obj)
    {
        // A null entry hides the row and skips the rest.
        base.gameObject.SetActive(obj != null);
        if (obj == null){
            return;
        }
        this.InitWityItem(obj as HKUIRuinsRankItemModel);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(HKUIRuinsRankItemModel _model)
    {
        bool _isHero = _model.type <= 3;
        CommonTools.SetActive(this.spriteIcon, _isHero);
        // Types up to 3 place the name left-pivoted at x -130 beside the icon; others center it at
        // -95. For example, type 2 gives -130 and type 4 gives -95.
        float _x = !_isHero ? -95 : -130;
        if (_isHero)
        {
            this.labelName.rawPivot = UIWidget.Pivot.Left;
            string _iconName = HKIconDefine.getHeadIconByOcc(_model.job);
            HKIconManager.SetImage(this.spriteIcon, HKAtlasDefine.COMMON_ICON_N, _iconName);
        } else
        {
            this.labelName.rawPivot = UIWidget.Pivot.Center;
        }
        this.labelName.transform.localPosition = new Vector3(_x, this.labelName.transform.localPosition.y, 0);
        this.labelName.text = _model.playerName;
        this.labelProgressNum.text = _model.progressNum.ToString();
        this.rankItem.SetData(_model.rankNum);
    }

    private void OnDetailsClick(GameObject go)
    {
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Lock\tStay tuned!!");
    }
}
