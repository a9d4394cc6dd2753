/*
 * Holds one mount avatar row. ui_position, ui_angle and ui_scale are stored as text and turned
 * into Vector3 values by CommonTools.parseParamVector3, with '#' as the separator.
 * CompatibleLocalFiled returns false for any input.
 */
using System;
using UnityEngine;
	[Serializable]
	 public class table_zuoqi_avatar : HKDataModelInterface
	{    
		public int id;
		public int grade;
		public string name;
		public string name_i18n;
		public string icon;
		public string role_mount_idle;
		public string role_mount_run;
		public string avatar;
		public string ui_position;
		public string ui_angle;
		public string ui_scale;
		public int type;
		public string zuoqi_audio;
		public int show_action;
		public string zuoqi_desc;
		public string zuoqi_desc_i18n;

		private Vector3 ui_position_vector3;
		/// <summary>
		/// The text is parsed again on every read, so a change to ui_position shows up on the next
		/// read. The private field only keeps the latest result. The angle and scale properties
		/// below work the same way.
		/// </summary>
		public Vector3 Ui_position_vector3
		{
			get
			{
				ui_position_vector3 = CommonTools.parseParamVector3(ui_position, '#');
				return ui_position_vector3;
			}
		}
			
		private Vector3 ui_angle_vector3;
		public Vector3 Ui_angle_vector3
		{
			get
			{
				ui_angle_vector3 = CommonTools.parseParamVector3(ui_angle, '#');
				return ui_angle_vector3;
			}
		}
			
		private Vector3 ui_scale_vector3;            
		public Vector3 Ui_scale_vector3
		{
			get
			{
				ui_scale_vector3 = CommonTools.parseParamVector3(ui_scale, '#');
				return ui_scale_vector3;
			}
		}

		public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
		{
			return false;
		}
	}
