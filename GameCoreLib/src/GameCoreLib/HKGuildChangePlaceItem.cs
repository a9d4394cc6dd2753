/*
 * One row in the position-change list. It shows the position's name, checks its toggle when the
 * row's position equals the member's current one, and shows a count against a maximum. The row
 * keeps its position in currPlace, so the parent list can tell which position a checked row stands
 * for.
 */
using UnityEngine;
namespace GameCoreLib
{
    public class HKGuildChangePlaceItem : MonoBehaviour
    {
        [HideInInspector]
        public int currPlace;

        public UILabel label_PlaceName;

        public UIToggle toggle;

        public UILabel label_PlaceNum;

        /// <summary>
        /// 组件初始化
        /// </summary>
        void Start()
        {

        }

        void Update()
        {

        }

        public void SetData(int place,int currNum,int changeModelPlace)
        {
            this.currPlace = place;
            toggle.value = place == changeModelPlace;
            label_PlaceName.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetPlaceByType(place);
            // The last index of places gets no count label. Every other position shows the member
            // count against the maximum that the guild-upgrade table gives for the guild's grade,
            // so 3 members with a maximum of 5 shows "3/5".
            bool bo = place != HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().places.Length - 1;
            label_PlaceNum.gameObject.SetActive(bo);
            if (bo)
            {
                int max = DataBaseManager<HKGuildUpManager, table_guild_up>.GetInstance().GetMaxNumByLevelId(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade,place);
                label_PlaceNum.text = string.Format("{0}/{1}", currNum, max);
            }
        }

        public bool GetIsSelected()
        {
            return toggle.value;
        }
    }
}
