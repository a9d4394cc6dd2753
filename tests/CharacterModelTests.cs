/*
 * Builds a fresh CatLib application for every test and binds the effect entity and its components
 * to their interfaces. The factory is made a singleton, so creates and removes within a test share
 * one pool. The tests then check what an effect loads from a path, that a removed entity is
 * emptied and handed back by the next create, and how dynamic properties store and convert values.
 */
using CatLib;
using ElnoDex;
using GameCoreLib;
using UnityEngine;
using Xunit;

// Characters and effects are entities built by the EntityFactory from components the
// container makes (bound as HKBinder.Binder binds them), their models loaded through HKResLoad.
[Collection("Engine")]
public class CharacterModelTests
{
    private readonly IEntityFactory factory;

    public CharacterModelTests()
    {
        // PlayerLoop and the static App are shared, so both are reset before each test; the Engine
        // collection keeps these tests from running in parallel.
        PlayerLoop.Reset();
        new CatLib.Framework.Application();
        App.Bind<HKEffectEntity>().Alias<IEffect>();
        App.Bind<ResourcesLoaderComponent>().Alias<IResourcesLoader>();
        App.Bind<GameobjectComponent>().Alias<IGameObject>();
        App.Bind<DynamicPropertiesComponent>().Alias<IDynamicProperties>();
        App.Singleton<EntityFactory>().Alias<IEntityFactory>();
        factory = App.Make<IEntityFactory>();
    }

    [Fact]
    public void EffectEntityLoadsItsPrefabAndHoldsTheCopy()
    {
        IEffect effect = factory.CreateEntity<IEffect, string>("FX/fire_ball");

        IGameObject model = effect.GetComponent<IGameObject>();
        Assert.NotNull(model);
        Assert.StartsWith("fire_ball", model.CacheTransform.gameObject.name);
        Assert.True(model.CacheTransform.gameObject.activeInHierarchy);
    }

    [Fact]
    public void EffectWithoutPathLoadsNothing()
    {
        IEffect effect = factory.CreateEntity<IEffect>();

        Assert.NotNull(effect.GetComponent<IResourcesLoader>());
        Assert.Null(effect.GetComponent<IGameObject>());
    }

    [Fact]
    public void RemovedEntityIsEmptiedAndReusedByTheNextCreate()
    {
        IEffect first = factory.CreateEntity<IEffect, string>("FX/a");
        long id = first.Id;
        factory.RemoveEntity(first);

        Assert.Null(first.GetComponent<IGameObject>());
        IEffect second = factory.CreateEntity<IEffect, string>("FX/b");
        // The removed instance comes back, id and all, and its new model is loaded from the new
        // path.
        Assert.Same(first, second);
        Assert.Equal(id, second.Id);
        Assert.StartsWith("b", second.GetComponent<IGameObject>().CacheTransform.gameObject.name);
    }

    [Fact]
    public void DynamicPropertiesKeepIntsAndGiveTheDefaultForUnsetIds()
    {
        var entity = new PropertyHolder();
        entity.Load();
        entity.Init();
        IDynamicProperties properties = entity.GetComponent<IDynamicProperties>();

        Assert.Equal(0, properties.Get(DynamicTypeDefine.OCC, 0));
        properties.Set(DynamicTypeDefine.OCC, 3);
        // A string set on an int id is dropped, leaving 3; reading it as float converts it to 3f.
        properties.Set(DynamicTypeDefine.OCC, "not a number");
        Assert.Equal(3, properties.Get(DynamicTypeDefine.OCC, 0));
        Assert.Equal(3f, properties.Get<float>(DynamicTypeDefine.OCC));
    }

    /// <summary>
    /// The smallest entity with only dynamic properties; the test runs Load then Init before
    /// reading its component.
    /// </summary>
    private class PropertyHolder : AEntity
    {
        public override void RegisterComponents()
        {
            AddComponent<IDynamicProperties>();
        }

        public override void RegisterSystem()
        {
        }
    }
}
