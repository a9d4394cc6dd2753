/*
 * Holds one rift task's config and progress. isCanReceive is false once the task is claimed;
 * otherwise it is true when progress reaches data.target_value. With target 5, progress 5 can be
 * claimed and progress 4 cannot.
 */
using UnityEngine;

public class HKUIRiftTaskModel
{
   public table_task_lxlz data; // 配置信息
   public bool isReceive;         // 是否领取
   public int progress;           // 任务进度

   
   
   public bool isCanReceive
   {
      get
      {
         // 是否领取则不可领取
         if (isReceive)
         {
            return false;
         }

         return progress >= data.target_value;
      }
   } // 是否可领取
}
