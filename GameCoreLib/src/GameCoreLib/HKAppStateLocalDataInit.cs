/*
 * This is the loading step of the app state flow: it prepares local configuration and game tables,
 * then hands over to the login state. On entry it runs setup, calls LocalConfigInit on each type
 * marked with LocalConfigAttribute, and pushes each IDataManager instance from a type marked with
 * DataManagerAttribute onto a stack. Both scans use reflection to call a static GetInstance on the
 * type's base class. Each later frame pops one entry, loads its table and broadcasts progress.
 * When the stack is empty, every loaded manager gets LoadCompleteEvent and the flow moves to
 * HKAppLoginState.
 */
using System.Collections.Generic;
using System.Reflection;
using CatLib;
using ElnoDex;

namespace GameCoreLib
{
   //本地数据初始化流程
  public class HKAppStateLocalDataInit : HKAppBaseState
  {
      
      /// <summary>
      /// The stack is LIFO, so tables load in the reverse of the order the scan found them.
      /// </summary>
      private readonly Stack<DataManagerInfo> DataManagerInfos = new Stack<DataManagerInfo>();
      /// <summary>
      /// This list fills in load order, and the completion events wait until the stack is empty.
      /// </summary>
      private readonly List<DataManagerInfo> CompleteEventIsntanceInfos = new List<DataManagerInfo>();
      /// <summary>
      /// This gate keeps OnStateUpdate idle until OnStateEnter has queued the tables.
      /// </summary>
      private bool isStartLoad = false;
      protected int currentIndex = 0;
      protected int count = 0;
      
      /// <summary>
      /// This is set on exit; after that, LoadTableData queues nothing and OnStateUpdate goes
      /// straight to login.
      /// </summary>
      private bool isLoadTemplateData = false;
      
      public override void OnStateEnter(IState _rootState)
      {
          base.OnStateEnter(_rootState);
          
          HKLordWindow lordWin = HKUIManager.Instance.GetWindow<HKLordWindow>(HKUIDefine.WindowType.Lord,false);
          if(null != lordWin)
              App.Make<IEventComponent>().SendGlobleEvent("loading_update_progress", 0f);
          //其他数据
          OtherInit();
          HKDebug.Log("其他数据初始化完成", "g", "HKDEBUG");
          //本地配置数据表
          LocalDataInit();
          HKDebug.Log("本地配置数据初始化完成", "g", "HKDEBUG");
          //游戏内部配置数据表
          LoadTableData();

          // count is fixed here, so progress is currentIndex / count: with 4 queued tables, the
          // first frame reports 0.25 and the fourth 1.0. With zero tables, the empty-stack branch
          // runs first, so the division never happens.
          count = DataManagerInfos.Count;
          isStartLoad = true;

          HKAppMain.SendRecord(RecordTag.Tag_LoadingProgress);
       }

       public override void OnStateUpdate()
       {
           if (isLoadTemplateData)
           {
               HKAppMain.ChagneToAppSatate(typeof(HKAppLoginState));
               return;
           }
           if (isStartLoad)
           {
               if (this.DataManagerInfos.Count > 0)
               {
                   // Only one table is loaded per frame, which spreads the whole load over several
                   // frames.
                   DataManagerInfo info = this.DataManagerInfos.Pop();

                   if (info != null && info.Instance != null)
                   {
                       info.Instance.LoadTableData(info.TableName, info.TypeName);
                       currentIndex += 1;
                       App.Make<IEventComponent>().SendGlobleEvent("rescheck_update_progress", new DownloadInfo
                       {
                           progress = currentIndex * 1.0f / count,
                           des = "Game resources loading!"
                       });
                       CompleteEventIsntanceInfos.Add(info);
                   }
                   
               }
               else
               {
                   isStartLoad = false;
                   // This runs only once the stack is empty, so each completion handler runs after
                   // every table has been loaded.
                   for (int i = 0; i < CompleteEventIsntanceInfos.Count; i++)
                   {
                       var t = CompleteEventIsntanceInfos[i];
                       t.Instance.LoadCompleteEvent();
                   }
                   
                   HKAppMain.ChagneToAppSatate(typeof(HKAppLoginState));
               }
           }
       }
       
       
       //其他地方初始化
       void OtherInit()
       {
           HKMsgTipsTools.GetInstance();
           HKSpriteStateDisableActionDefine.init(null);

           /** 初始化新手 */
           HKGuideManager.GetInstance().LoadData();
           /** 角色绑点 */
           HKClothManager.LoadFXBindInfos();
       }
       
       void LocalDataInit()
       {
           foreach (var item in Assembly.GetCallingAssembly().GetTypes())
           {
               var attrs = item.GetCustomAttributes(typeof(LocalConfigAttribute), false);

               if (attrs.Length == 0)
               {
                   continue;
               }

               if (item.BaseType != null)
               {
                   // GetInstance is looked up on the base type and invoked with no target; the
                   // returned object is used only if it implements IDataManager.
                   MethodInfo old = item.BaseType.GetMethod("GetInstance");
                   object ins = old.Invoke(null, null);
                   if (ins is IDataManager)
                   {
                       (ins as IDataManager).LocalConfigInit();
                   }
               }      
           }
       }

       void LoadTableData()
       {
           if (isLoadTemplateData)
               return;
           
           var types = Assembly.GetCallingAssembly().GetTypes();

           var builders = new List<IDataManager>();

           foreach (var item in types)
           {
               var attrs = item.GetCustomAttributes(typeof(DataManagerAttribute), false);

               if (attrs.Length > 0)
               {
                   DataManagerAttribute dataManangerAttribute = (DataManagerAttribute)attrs[0];
                   // An empty table name is only logged, and the entry is still queued with that
                   // name.
                   if (string.IsNullOrEmpty(dataManangerAttribute.tableName))
                       HKDebug.Error("table name is null " + item.FullName, "HKDEBUG");
                   if (item.BaseType != null)
                   {
                       MethodInfo old = item.BaseType.GetMethod("GetInstance");
                       // Types whose base has no public GetInstance are skipped.
                       if (old != null)
                       {
                           object ins = old.Invoke(null, null);
                           if (ins is IDataManager)
                           {
                               DataManagerInfos.Push(new DataManagerInfo()
                               {
                                   Instance = (IDataManager)ins,
                                   TableName = dataManangerAttribute.tableName,
                                   TypeName = dataManangerAttribute.tableTypeName,
                               });
                           }
                       }
                   }
               }
           }
       }

       public override void OnStateExit()
       {
           //启动对应场景代理
           App.Make<MainScene>().InitAfaterResources();
           // Because this flag is set here, entering this state again neither re-queues nor
           // reloads tables.
           isLoadTemplateData = true;
           base.OnStateExit();
       }
       
    }
  
  /// <summary>
  /// Pairs a data manager with the table name and type name from its DataManagerAttribute; both
  /// strings are passed unchanged to LoadTableData.
  /// </summary>
  public class DataManagerInfo
  {
      public IDataManager Instance { get; set; }
      
      public string TableName { get; set; }
      public string TypeName { get; set; }
  }
}
