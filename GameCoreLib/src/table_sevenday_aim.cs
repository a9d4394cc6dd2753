/*
 * One serializable row of the seven-day aim table. The type_params and reward_items strings are
 * kept unparsed in this class.
 */
using System;

[Serializable]
public class table_sevenday_aim {
	public int id ;
	public int page_lable_type ;
	public string page_lable_name ;
	public string page_lable_name_i18n ;
	public string aim_desc ;
	public string aim_desc_i18n ;
	public int round ;
	public int day_create ;
	public int type ;
	public string type_params ;
	public string reward_items ;
	public int has_speed ;
	public string bg_img ;
}
