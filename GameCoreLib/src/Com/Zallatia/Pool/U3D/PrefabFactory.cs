/*
 * Builds, enables and disables clones of one prefab under an optional parent, serving as the
 * object factory handed to a BaseObjectPool. Each new clone gets an HKPoolTag whose poolId is the
 * prefab's instance ID, which HKPoolsManager later uses to find the owning pool.
 */
using UnityEngine;

namespace Com.Zallatia.Pool.U3D
{
	public class PrefabFactory : IObjectFactory<GameObject>
	{
		private readonly GameObject prefab;
		private readonly Transform parent;

		public PrefabFactory (GameObject prefab, Transform parent)
		{
			this.prefab = prefab;
			this.parent = parent;
		}

		public Transform Parent
		{
			get{ return parent; }
		}

		/// <summary>
		/// 创建一个 GameObject
		/// </summary>
		/// <param name="doActive"></param>
		/// <returns></returns>
		public GameObject CreateObject (bool doActive)
		{
            GameObject gameObj = GameObject.Instantiate(prefab) as GameObject;

            // A null parent leaves the clone at the scene root.
            gameObj.transform.parent = parent;
            //临时做处理
            gameObj.transform.localPosition = Vector3.zero;

			//激活
            if (doActive)
            {
                // ActivateObject gets a non-null object here, so it only enables and reparents it
                // and never calls back into CreateObject.
                this.ActivateObject(gameObj);
            }
            else
            {
                gameObj.SetActive(false);
            }
			//获取 poolTag
            HKPoolTag poolTag = gameObj.GetComponent<HKPoolTag>();
            // A tag already on the clone is kept as it is, and its poolId is not overwritten.
            if (null == poolTag)
            {
                poolTag = gameObj.AddComponent<HKPoolTag>();
                poolTag.poolId = prefab.GetInstanceID();
            }

			//返回
            return gameObj;
		}

		public void DestroyObject (GameObject t)
		{
			GameObject.Destroy (t);
		}

		public void ActivateObject (GameObject t)
		{
			if (null == t) {
				t = this.CreateObject (true);
			} else {
				t.SetActive (true);
			}
            // With no parent set, the object keeps its current parent.
            if (null != parent)
            {
                t.transform.parent = parent;
            }
		}

		public void UnActivateObject (GameObject t)
		{
			t.SetActive (false);
		}
	}
}
