/*
 * Row of the dungeon_trap table. AnalysisData turns the text fields model_position and model_angle
 * into Vector3 values and sets the trap type by casting id to HKDungeonNetData.TrapType. Until
 * AnalysisData runs, both vectors stay at zero and the trap type keeps its default value.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace GameHotfix.Framework.HKScript
{
    [Serializable]
    public class table_dungeon_trap : HKDataModelInterface
    {
        public int id;
        public string name_i18n;
        public string icon;
        public string avatarid;
        public int is_output;
        public int model_size;
        public string trap_desc_i18n;
        public string model_position;
        public string model_angle;

        private Vector3 local_model_position = Vector3.zero;


        private Vector3 local_model_angle = Vector3.zero;
        private HKDungeonNetData.TrapType TrapType;

        public Vector3 Local_model_position
        {
            get => local_model_position;
            set => local_model_position = value;
        }

        public Vector3 Local_model_angle
        {
            get => local_model_angle;
            set => local_model_angle = value;
        }

        public HKDungeonNetData.TrapType m_trapType
        {
            get => TrapType;
            set => TrapType = value;
        }

        public void AnalysisData()
        {
            // Each field must hold three '|'-separated numbers, parsed with the invariant culture
            // so '.' is always the decimal point: "0|1.5|-2" gives (0, 1.5, -2). Any other count
            // of parts leaves that vector unchanged. A null field throws on Split, and a
            // non-numeric part makes float.Parse throw.
            var _positions = model_position.Split('|');
            var _angles = model_angle.Split('|');

            if (_positions != null && _positions.Length == 3)
            {
                Local_model_position = new Vector3(float.Parse(_positions[0], CultureInfo.InvariantCulture), float.Parse(_positions[1], CultureInfo.InvariantCulture), float.Parse(_positions[2], CultureInfo.InvariantCulture));
            }

            if (_angles != null && _angles.Length == 3)
            {
                Local_model_angle = new Vector3(float.Parse(_angles[0], CultureInfo.InvariantCulture), float.Parse(_angles[1], CultureInfo.InvariantCulture), float.Parse(_angles[2], CultureInfo.InvariantCulture));
            }

            // The row id is used directly as the enum value, so each row's id decides its trap
            // type.
            m_trapType = (HKDungeonNetData.TrapType)id;
        }

        public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
        {
            return false;
        }
    }
}
