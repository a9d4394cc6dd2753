/*
 * Scene robot player that wanders on its own. Update waits until it is not running and its
 * interval has passed, then randomMove queues a walk to a random point. The points are main-city
 * NPC positions plus six fixed spawn points, built once into a static list shared by all robots.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class HKSceneRobot : HKPlayerL
{
	private float lastRunTime;

	public static float IntervalTime = 10f;//分配间隔 是每隔  运动的时间间隔

	private static bool isLoadNpcData;
	private static List<Vector3> randomPostions;
	private int npcDataIndex = 0;

	private System.Random random = new System.Random();

	private float randomIntervalTime = 0;

	public override bool isSceneRobot()
	{
		return true;
	}


	public override void Update()
	{
		base.Update();

		if (IsRun())
		{
			return;
		}

		// The wait is IntervalTime plus 0 to 19 extra seconds, redrawn after each move; for
		// example, 10 + 7 = 17 s.
		if (Time.time - lastRunTime > IntervalTime + randomIntervalTime)
		{
			randomMove();
			lastRunTime = Time.time;
		}
	}

	public void randomMove()
	{
		if (!isLoadNpcData)
		{
			randomPostions = new List<Vector3>();

			List<KeyValuePair<int, table_npc>> mainCityNpcs = DataBaseManager<HKNpcDataManager, table_npc>.GetInstance().GetAllMainCityNpcs().ToList();

			for (int i = 0; i < mainCityNpcs.Count; i++)
			{
				randomPostions.Add(mainCityNpcs[i].Value.local_postion);
			}
			//随机6个出生点位置
			randomPostions.Add(new Vector3(282.8939f, 103.0218f, 200.3184f));
			randomPostions.Add(new Vector3(288.5389f, 103.0218f, 200.1472f));
			randomPostions.Add(new Vector3(283.0544f, 103.0218f, 206.5562f));
			randomPostions.Add(new Vector3(302.4788f, 100.0123f, 199.8853f));
			randomPostions.Add(new Vector3(283.5522f, 100.3319f, 218.081f));
			randomPostions.Add(new Vector3(309.4526f, 99.98f, 190.0159f));
			isLoadNpcData = true;
		}

		if (randomPostions == null || randomPostions.Count <= 2)
		{
			return;
		}

		int index = random.Next(randomPostions.Count);

		//如果是本次目标，就换到与下一个 上一个目标
		if (index == npcDataIndex)
		{
			// Avoids the previous target: with 8 points, previous 3 and draw 3 gives 4, and
			// previous 7 and draw 7 gives 6; since npcDataIndex starts at 0, a first draw of 0
			// gives 1.
			if (index == 0)
			{
				index++;
			}
			else if (index == randomPostions.Count - 1)
			{
				index--;
			}
			else
			{
				index++;
			}
		}

		npcDataIndex = index;

		// Reuses the move command list on this object and fills in its CharacterController if it
		// is missing.
		HKPlayerMainCityMoveCmdList cmdList = base.gameObject.GetComponent<HKPlayerMainCityMoveCmdList>();
		cmdList.player = this;
		if (cmdList.characterController == null)
		{
			cmdList.characterController = base.gameObject.GetComponent<CharacterController>();
		}
		MainCityMoveHandler moveCmd = new MainCityMoveHandler();
		moveCmd.toPotion = randomPostions[index];
		moveCmd.walkSpeed = Data.move_speed;
		cmdList.addCmd(moveCmd);
		randomIntervalTime = random.Next(20);
	}
}
