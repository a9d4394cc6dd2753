/*
 * Defines plain data records used for resource checking and versioning. HKCheckerItem describes
 * one asset bundle by name, length, load type and hash. Its second constructor also records a zip
 * length and zip hash. HKResourcesVersionInfo is a serializable version record. Its IsFail reports
 * whether every field is still at its default, and its ToString prints all six fields on one line.
 */
using System;
using UnityEngine;
using GameFramework.Resource;
using GameFramework;
using ElnoDex;

namespace GameFramework.Resource
{
    public class HKCheckerItem
    {
        /// <summary>
        /// This constructor leaves ZipLength and ZipHashCodeCode at 0.
        /// </summary>
        public HKCheckerItem(string _name, int _length, ResourcesManager.LoadType _loadType, int _hash)
        {
            this.AssetBunleName = _name;
            this.Length = _length;
            this.ResLoadType = _loadType;
            this.HashCode = _hash;
        }
        public HKCheckerItem(string _name, int _length, ResourcesManager.LoadType _loadType, int _hash, int _zipLength, int _zipHashCode)
        {
            this.AssetBunleName = _name;
            this.Length = _length;
            this.ResLoadType = _loadType;
            this.HashCode = _hash;
            this.ZipLength = _zipLength;
            this.ZipHashCodeCode = _zipHashCode;
        }

        public string AssetBunleName { get; set; }
        public int Length { get; set; }
        public ResourcesManager.LoadType ResLoadType { get; set; }
        public int HashCode { get; set; }
        public int ZipLength { get; set; }
        public int ZipHashCodeCode { get; set; }

    }

    [System.Serializable]
    public class HKResourcesVersionInfo
    {
        public string GameVersion;
        public int LastResourcesVersion;
        public int Length;
        public int HashCode;
        public int ZipLength;
        public int ZipHashCode;

        public HKResourcesVersionInfo()
        {
           
        }

        public bool IsFail()
        {
            // This returns true only for an instance that matches a freshly constructed one, with
            // a null GameVersion and all five numbers at 0. A single nonzero number or a non-null
            // GameVersion, even an empty string, makes it false.
            return this.GameVersion == null && this.LastResourcesVersion == 0 && this.Length == 0 && this.HashCode == 0
                && this.ZipLength == 0 && this.ZipHashCode == 0;
        }

        public override string ToString()
        {
            return string.Format("Application version = {0} last res verion = {1} length = {2}  hashcode = {3} zip length = {4} zipHashCode = {5}", this.GameVersion, this.LastResourcesVersion, this.Length, this.HashCode, this.ZipLength, this.ZipHashCode);
        }
    }



}
