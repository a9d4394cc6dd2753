/*
 * Hot mall entry data, where limitTeQuan of -1 means no privilege.
 */
using UnityEngine;

public class HKUIMallHotModel : HKUIMallModelBase
{
    public int limitTeQuan = -1;
    public int saleNum;
    public int costPrice;
    public int spriteSurplusNum;
    public int surplusNum;
}
