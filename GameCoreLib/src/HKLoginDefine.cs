/*
 * Keeps login-notice settings in HKPlayerPrefs: whether the notice tab should open automatically,
 * and a map of int pairs stored as a "k,v;k,v" string.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;

public class HKLoginDefine {

	//（可根据情况添加新的配置）
	public const string GameNoticeTipStr = "GameNoticeTip";

	public const string GameNoticeTipRedStr = "GameNoticeTipRedStr";


	//登录界面是否自动打开游戏公告页签
	public static bool AutoOpenGameNoticeTip(){
		// Returns false when the stored time lies up to 29*60 minutes before today's 05:00, e.g. a
		// save at 22:00 the previous day gives 420 minutes. A later or older stored time, or an
		// empty value, deletes the key and returns true, and a missing key returns true.
		if (HKPlayerPrefs.HasKey (GameNoticeTipStr)) {
			string _str = HKPlayerPrefs.GetString (GameNoticeTipStr);
			if(!string.IsNullOrEmpty(_str)){
				DateTime _storageTime = Convert.ToDateTime(_str);
				DateTime _nowTime = DateTime.Now;
				DateTime _newTime = Convert.ToDateTime(_nowTime.ToString("yyyy-MM-dd 05:00:00"));
				int _10Minutes = 29 * 60;//29个小时之内不再提示
				TimeSpan _intelval = _newTime.Subtract (_storageTime);
				if(_intelval.TotalMinutes > 0 && _intelval.TotalMinutes <= _10Minutes){
					//29个小时内不自动弹出
					return false;
				}
			}
			//其余情况正常提示
			HKPlayerPrefs.DeleteKey(GameNoticeTipStr);
		}
		return true;
	}


	//获取红点信息字典
	public static Dictionary<int,int> GetGameNoticeTipRedDic(){
		Dictionary<int,int> _dic = new Dictionary<int, int> ();
		if (HKPlayerPrefs.HasKey (GameNoticeTipRedStr)) {
			string _str = HKPlayerPrefs.GetString (GameNoticeTipRedStr);
			if(!string.IsNullOrEmpty(_str)){
				List<string> _list = CommonTools.SplitString(_str,';');
				for(int count = 0;count < _list.Count;count++)
				{
					string _subStr = _list[count];
					// Pieces without a comma are skipped; a repeated key makes Dictionary.Add
					// throw, and non-numeric parts make int.Parse throw.
					if(!string.IsNullOrEmpty(_subStr) && _subStr.IndexOf(",") > -1)
					{
						List<string>_subList = CommonTools.SplitString(_subStr,',');
						_dic.Add (int.Parse(_subList[0]),int.Parse(_subList[1]));
					}
				}
			}
		}

		return _dic;
	}

	//保存 这个比较麻烦，只能sb这样拼接吧
	public static void SetGameNoticeTipRedStr(Dictionary<int,int> _dic){
		StringBuilder _stringBuilder = new StringBuilder();
		int index = 0;
		foreach (var dic in _dic)
		{
			index++;
			// Every pair except the last gets a trailing semicolon, so {1:2,3:4} is saved as
			// "1,2;3,4"; an empty map deletes the key.
			if (_dic.Count > index)
			{
				_stringBuilder.AppendFormat("{0},{1};",dic.Key,dic.Value);
			}
			else
			{
				_stringBuilder.AppendFormat("{0},{1}",dic.Key,dic.Value);
			}
		}
		
		string _str = _stringBuilder.ToString();
		if (string.IsNullOrEmpty(_str))
		{
			HKPlayerPrefs.DeleteKey(GameNoticeTipRedStr);
		}
		else
		{
			HKPlayerPrefs.SetString(GameNoticeTipRedStr,_str);
		}
	}
}
