/*
 * Hosts a 3D model or particle effect inside an NGUI widget and keeps its drawing order in step
 * with that widget. SetNativeModel parents a target under this object and records a dispose
 * callback for it. ExecuteStaticEffect and SetRenderQueue gather renderers and materials into
 * shared lists, and LateUpdate writes the widget's draw-call sorting order and render queue into
 * them every fifth frame. Init caches the owner transform that SetNativeModel uses as the target's
 * parent. OnClose releases the target through its callback and empties the gathered lists, while
 * the position, scale and drag helpers act on the current target.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace GameCoreLib
{
    [XLua.Hotfix]
    public class HKUINativeComponent : MonoBehaviour, IUINative
    {
        /// <summary>
        /// Decides in SetNativeModel which setup runs for the target, lets SetDrag work only for
        /// role models, and lets RefershSortOrder reapply scale only for them.
        /// </summary>
        private NativeModelType modelType;
        /// <summary>
        /// Filled by ExecuteStaticEffect and SetRenderQueue and read by LateUpdate; OnClose and
        /// RefershSortOrder clear it together with MaterialsList.
        /// </summary>
        private List<Renderer> RenderersList = new List<Renderer>();
        private List<Material> MaterialsList = new List<Material>();
        /// <summary>
        /// Trail renderers receive only the sorting order in LateUpdate, not a render queue.
        /// </summary>
        private List<TrailRenderer> TrailRenderers = new List<TrailRenderer>();
        /// <summary>
        /// This component's own transform: the parent of every hosted target and the object that
        /// carries the drag collider.
        /// </summary>
        private Transform ownerCacheTransform;
        private ISprite spriteCache;
        /// <summary>
        /// The hosted object; null until SetNativeModel accepts one, and null again after OnClose.
        /// </summary>
        private Transform targetCacheTransform;
        private UIWidget widget;
        /// <summary>
        /// Called with the target's GameObject when the target is replaced or closed; when null,
        /// DisposeEventTarget leaves the old target as it is.
        /// </summary>
        private Action<GameObject> DisposeCallback;
        private int sortOrderIndex;

        /// <summary>
        /// Keeps the first local scale seen for each particle system, so repeated Scale calls
        /// multiply that first size instead of compounding.
        /// </summary>
        private Dictionary<ParticleSystem, Vector3> particleScale = new RadicalFramework.DefaultDictionary<ParticleSystem, Vector3>();

        public NativeModelType ModelType
        {
            get
            {
                return this.modelType;
            }
        }

        public int SortOrderIndex
        {
            get
            {
                return this.sortOrderIndex;
            }

            set
            {
                this.sortOrderIndex = value;
            }
        }

        /// <summary>
        /// Must run before SetNativeModel for the target to be parented under this object. The
        /// renderer scan is pushed back one frame so children present by then are collected.
        /// </summary>
        public void Init()
        {
            ownerCacheTransform = transform;
            widget = GetComponent<UISprite>();
            // Sets a near-zero alpha, the same value as 1.0f / 255, which leaves the sprite
            // practically invisible.
            widget.alpha = 0.003921569f;
            CatLib.App.Make<CatLib.API.Timer.ITimerManager>().Make(() => { ExecuteStaticEffect(); }).DelayFrame(1);
        }

        /// <summary>
        /// The entity's GameObject is hosted only when the entity carries an IGameObject component;
        /// otherwise nothing changes and this is still returned.
        /// </summary>
        public IUINative SetNativeModel(ISprite _spriteEntity)
        {
            spriteCache = _spriteEntity;
            var sg = spriteCache.GetComponent<IGameObject>();
            if (sg != null)
            {
                SetNativeModel(sg.CacheTransform.gameObject, NativeModelType.RoleModel, delegate (GameObject _go)
               {
                   if (null != _spriteEntity)
                   {
                       // Disposal goes through the entity factory's RemoveEntity, not through
                       // destroying the GameObject directly.
                       CatLib.App.Make<ElnoDex.IEntityFactory>().RemoveEntity(_spriteEntity);
                   }
               });
            }


            return this;
        }

        /// <summary>
        /// A null _go is ignored, and the current target stays hosted.
        /// </summary>
        public IUINative SetNativeModel(GameObject _go, NativeModelType _nativeModel, Action<GameObject> _disposeEvent = null)
        {
            if (null == _go)
            {
                return this;
            }

            // The old target is released before the fields are overwritten, so the previous
            // callback runs on the previous object.
            if (null != targetCacheTransform)
            {
                DisposeEventTarget(targetCacheTransform);
            }
            modelType = _nativeModel;
            targetCacheTransform = _go.transform;
            DisposeCallback = _disposeEvent;

            // If Init never ran, ownerCacheTransform is null and the target is moved to the scene
            // root.
            targetCacheTransform.parent = ownerCacheTransform;
            // 重置UI状态
            if (widget == null)
            {
                // Falls back to any UIWidget when Init has not cached the UISprite.
                widget = GetComponent<UIWidget>();
            }
            if (null != widget)
            {
                // Waits two frames because the widget's drawCall may not exist yet. The closure
                // reads targetCacheTransform when it runs, so a target swapped in during those
                // frames is the one registered.
                CatLib.App.Make<CatLib.API.Timer.ITimerManager>().Make(() =>
                {
                    if (null != widget.drawCall)
                        SetRenderQueue(targetCacheTransform, widget.drawCall.sortingOrder, widget.drawCall.renderQueue);
                }).DelayFrame(2);
            }

            if (NativeModelType.RoleModel == _nativeModel)
            {
                SetRoleModelEvent();
            }
            else if (NativeModelType.EffectModel == _nativeModel)
            {
                SetEffectModelEvent();
            }

            return this;
        }

        /// <summary>
        /// Collects particle, mesh and trail renderers under the owner, inactive ones included,
        /// because true is passed for each search.
        /// </summary>
        private void ExecuteStaticEffect()
        {
            if (null == ownerCacheTransform)
            {
                ownerCacheTransform = transform;
            }
            if (null != ownerCacheTransform)
            {

                var particles = ownerCacheTransform.GetComponentsInChildren<ParticleSystem>(true);
                if (null != particles)
                {
                    for (var i = 0; i < particles.Length; ++i)
                    {
                        ParticleSystem ps = particles[i];
                        if (null != ps)
                        {
                            Renderer render = ps.GetComponent<Renderer>();
                            // Checked before adding because the scan runs again on every Init and
                            // RefershStateEffect.
                            if (!RenderersList.Contains(render))
                            {
                                RenderersList.Add(render);
                            }

                            if (!MaterialsList.Contains(render.material))
                            {
                                MaterialsList.Add(render.material);
                            }
                        }
                    }
                }

                var meshRenders = ownerCacheTransform.GetComponentsInChildren<MeshRenderer>(true);
                foreach (var meshRender in meshRenders)
                {
                    if (null != meshRender)
                    {
                        RenderersList.Add(meshRender);
                        MaterialsList.Add(meshRender.material);
                    }
                }

                var trailRenders = ownerCacheTransform.GetComponentsInChildren<TrailRenderer>(true);
                foreach (var trailRender in trailRenders)
                {
                    if (!this.TrailRenderers.Contains(trailRender))
                    {
                        this.TrailRenderers.Add(trailRender);
                    }
                }
            }
        }

        #region 内部
        /// <summary>
        /// Runs every fifth frame: frame 10 applies the values and frames 11 to 14 return early.
        /// Renderers get the widget's sorting order and materials its render queue, which ties the
        /// 3D content to the widget's place in NGUI drawing.
        /// </summary>
        private void LateUpdate()
        {
            if (Time.frameCount % 5 != 0)
            {
                return;
            }
            // Nothing is applied until the widget belongs to a draw call.
            if (null != widget && null != widget.drawCall)
            {
                int sortOrder = widget.drawCall.sortingOrder;
                int renderQueue = widget.drawCall.renderQueue;

                for (int i = 0; i < RenderersList.Count; ++i)
                {
                    Renderer render = RenderersList[i];
                    if (null != render)
                    {
                        render.sortingOrder = sortOrder;
                    }
                }

                for (int i = 0; i < MaterialsList.Count; ++i)
                {
                    Material mat = MaterialsList[i];
                    if (null != mat)
                    {
                        mat.renderQueue = renderQueue;
                    }
                }

                for (int i = 0; i < this.TrailRenderers.Count; i++)
                {
                    TrailRenderer trailRenderer = this.TrailRenderers[i];
                    if (null != trailRenderer)
                    {
                        trailRenderer.sortingOrder = sortOrder;
                    }
                }
            }
        }

        #region public 到 NativeEntity完成
        public IUINative SetLocalPos(float _x, float _y, float _z)
        {
            SetLocalPos(new Vector3(_x, _y, _z));

            return this;
        }

        /// <summary>
        /// Does nothing without a target, yet still returns this so calls can be chained.
        /// </summary>
        public IUINative SetLocalPos(Vector3 _v)
        {
            if (null != targetCacheTransform)
            {
                targetCacheTransform.localPosition = _v;
            }
            return this;
        }

        public IUINative SetLocalEulerAngles(float _x, float _y, float _z)
        {
            SetLocalEulerAngles(new Vector3(_x, _y, _z));
            return this;
        }

        public IUINative SetLocalEulerAngles(Vector3 _v)
        {
            if (null != targetCacheTransform)
            {
                targetCacheTransform.localEulerAngles = _v;
            }
            return this;
        }

        /// <summary>
        /// Ignored unless the hosted target is a role model.
        /// </summary>
        public IUINative SetDrag(bool _enable)
        {
            if (NativeModelType.RoleModel != ModelType)
            {
                return this;
            }
            DragConfig(_enable);
            return this;
        }
        #endregion

        public IUINative RefershStateEffect()
        {
            ExecuteStaticEffect();
            return this;
        }

        /// <summary>
        /// A value of 2 gives the target a scale of (2,2,2). Particle systems switch to Hierarchy
        /// mode so they follow that transform scale; inactive ones are skipped because
        /// GetComponentsInChildren is called without true.
        /// </summary>
        public IUINative SetLocalScale(float _scale)
        {
            if (null != targetCacheTransform)
            {
                targetCacheTransform.localScale = new Vector3(_scale, _scale, _scale);
            }
            if (null != targetCacheTransform)
            {
                var particles = targetCacheTransform.GetComponentsInChildren<ParticleSystem>();
                foreach (var particle in particles)
                {
                    particle.scalingMode = ParticleSystemScalingMode.Hierarchy;
                }
            }
            return this;
        }

		public void OnOpen()
        {
        }

		/// <summary>
		/// The target is handed to its dispose callback before the reference and callback are
		/// cleared, so a later SetNativeModel has nothing left to release.
		/// </summary>
		public void OnClose()
        {
            if (null != RenderersList)
            {
                RenderersList.Clear();
            }
            if (null != MaterialsList)
            {
                MaterialsList.Clear();
            }

            if (particleScale != null)
            {
                particleScale.Clear();
            }

			this.DisposeEventTarget(targetCacheTransform);
            targetCacheTransform = null;
            DisposeCallback = null;
        }

        /// <summary>
        /// Rebuilds the renderer and material lists from the current target only; the owner's own
        /// static effects are not scanned again here.
        /// </summary>
        public void RefershSortOrder()
        {
            if (null != RenderersList)
            {
                RenderersList.Clear();
            }
            if (null != MaterialsList)
            {
                MaterialsList.Clear();
            }
            if (NativeModelType.RoleModel == ModelType)
            {
                if (null != targetCacheTransform && null != widget && null != widget.drawCall)
                {

                    SetRenderQueue(targetCacheTransform, widget.drawCall.sortingOrder, widget.drawCall.renderQueue);
                    // Reapplies scale from the x component alone, so the target ends up with a
                    // uniform scale.
                    this.SetLocalScale(targetCacheTransform.localScale.x);
                }

                
            }
            else
            {
                if (null != targetCacheTransform && null != widget && null != widget.drawCall)
                {
                    SetRenderQueue(targetCacheTransform, widget.drawCall.sortingOrder, widget.drawCall.renderQueue);
                }
            }
        }
		#endregion

		#region 逻辑
		/// <summary>
		/// Disables any CharacterController, moves the model to the UI layer and places it at local
		/// (0, 0, 1000).
		/// </summary>
		private void SetRoleModelEvent()
        {
            if (null != targetCacheTransform)
            {
                var cc = targetCacheTransform.GetComponentInChildren<CharacterController>();
                if (null != cc)
                {
                    cc.enabled = false;
                }
                NGUITools.SetLayer(targetCacheTransform.gameObject, LayerMask.NameToLayer("UI"));
                targetCacheTransform.localPosition = new Vector3(0, 0, 1000);
            }
        }

        private void SetEffectModelEvent()
        {
            SetLocalPos(0, 0, 0);
            SetLocalEulerAngles(0, 0, 0);
        }

        /// <summary>
        /// Only registers the target's renderers and their materials in the shared lists;
        /// LateUpdate later writes the sorting values into them.
        /// </summary>
        private void SetRenderQueue(Transform _targetTransform, int _sortOrder, int _renderQueue)
        {
            if (null == _targetTransform)
            {
                return;
            }

            Renderer[] renders = _targetTransform.GetAllComponentsInChildren<Renderer>();
            //all
            if (renders.Length > 0)
            {
                for (int i = 0; i < renders.Length; ++i)
                {
                    Renderer render = renders[i];
                    if (null == render)
                    {
                        continue;
                    }
                    if (!RenderersList.Contains(render))
                    {
                        RenderersList.Add(render);
                    }

                    // Every material slot of each renderer is registered, not only the first.
                    for (int j = 0; j < render.materials.Length; ++j)
                    {
                        Material mat = render.materials[j];
                        if (!MaterialsList.Contains(mat))
                        {
                            MaterialsList.Add(mat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the local scale of the particle system.
        /// </summary>
        /// <param name="particleSystem">Particle system.</param>
        private Vector3 GetScaleInternal(ParticleSystem particleSystem)
        {
            Vector3 scale = particleSystem.transform.localScale;

            return scale;
        }

        /// <summary>
        /// Internal scaling method.
        /// </summary>
        /// <param name="particleSystem">Particle system to scale.</param>
        /// <param name="scale">Scale factor.</param>
        private void ScaleInternal(ParticleSystem particleSystem, float scale)
        {
            // Local mode makes a particle system use only its own transform scale.
            particleSystem.scalingMode = ParticleSystemScalingMode.Local;

            Vector3 currentScale = GetScaleInternal(particleSystem);

            // First call with local scale (2,2,2) and factor 0.5 stores (2,2,2) and sets (1,1,1);
            // a second call with 0.5 again gives (1,1,1), not (0.5,0.5,0.5).
            Vector3 originScale = currentScale;
            if (particleScale.ContainsKey(particleSystem))
            {
                originScale = particleScale[particleSystem];
            }
            else
            {
                particleScale[particleSystem] = currentScale;
            }
            
            particleSystem.transform.localScale = originScale * scale;
        }

        /// <summary>
        /// Scale the specified particle system by the specified scale.
        /// </summary>
        /// <param name="particleSystem">Particle system to scale.</param>
        /// <param name="scale">Scale amount.</param>
        public void Scale(ParticleSystem particleSystem, float scale, bool includeChildren)
        {
            // A null system is ignored.
            if (particleSystem != null)
            {
                ScaleInternal(particleSystem, scale);

                if (includeChildren)
                {
                    // The list includes particleSystem itself, so the check below keeps it from
                    // being scaled twice.
                    var scales = particleSystem.GetComponentsInChildren<ParticleSystem>();
                    for (int i = 0; i < scales.Length; i++)
                    {
                        if (scales[i] != particleSystem)
                            ScaleInternal(scales[i], scale);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a BoxCollider2D on the owner; without one it logs an error and leaves drag
        /// unchanged.
        /// </summary>
        private void DragConfig(bool _enable)
        {
            if (null == ownerCacheTransform)
            {
                return;
            }
            var coll = ownerCacheTransform.GetComponent<BoxCollider2D>();
            if (null == coll)
            {
                ElnoDex.HKLogger.Error(this, "没有设置2d collider 无法拖拽");
                return;
            }
            coll.enabled = _enable;
            if (this.enabled)
            {
                // Dragging 10 units to the right lowers the target's y angle by 10 degrees, which
                // spins the model about its vertical axis.
                UIEventListener.Get(ownerCacheTransform.gameObject).onDrag = delegate (GameObject _go, Vector2 _delta)
                 {
                     if (null == targetCacheTransform)
                     {
                         return;
                     }
                     Vector3 v = targetCacheTransform.localEulerAngles;
                     v.y -= _delta.x;
                     targetCacheTransform.localEulerAngles = v;
                 };
            }
        }

        /// <summary>
        /// Runs only when both a target and a callback exist; the target is hidden before the
        /// callback receives it.
        /// </summary>
        private void DisposeEventTarget(Transform _targetTransform1)
        {
            if (null != _targetTransform1 && null != DisposeCallback)
            {
                this.targetCacheTransform.gameObject.SetActive(false);

                DisposeCallback(_targetTransform1.gameObject);

            }
        }
        #endregion

    }
}
