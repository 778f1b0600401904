/*
 * While OnStage_Key is set, spawns marauders "Marauder0".."Marauder3" near CratePos, one per slot,
 * as the coin count rises. Use_Flag marks each slot 0 free, 1 alive or 2 cooling down. Set_Did,
 * called by a dying marauder, starts a 15-second slot cooldown and a 5-second gap.
 */
using UnityEngine;

public class Enemy_Marauder_Shell : MonoBehaviour {

	int Num;
	public bool OnStage_Key;
	public Vector3 CratePos;

	float WaitTime=15;
	float IntervalTime=5;
	float[] UpTime=new float[4];
	

	int[] Use_Flag=new int[4];
	int NowID;
	
	float NextUpTime;

	void Start()
	{
		Num=0;
	}

	void Update()
	{
		if(!OnStage_Key)
		{
			return;
		}

		if (GameMainData.Instance.GameOver_Key) {
			Destroy(gameObject);
		}

		for(int i=0;i<Use_Flag.Length;i++)
		{
			if(Use_Flag[i]==2&&UpTime[i]<Time.time)
			{
				Use_Flag[i]=0;
			}
		}
		

		// More coins allow more live marauders: over 100 allows four, over 60 three, over 30 two,
		// and over 10 one, the last only after IntervalTime has passed.
		if(GameMainData.Instance.GoldCoinGroup.Count>100&&Num<=3)
		{
			for(int i=0;i<Use_Flag.Length;i++)
			{
				if(Num<=3&&Use_Flag[i]==0)
				{
					Create(i);
				}
			}
		}
		else if(GameMainData.Instance.GoldCoinGroup.Count>60&&Num<=2)
		{
			for(int i=0;i<Use_Flag.Length;i++)
			{
				if(Num<=2&&Use_Flag[i]==0)
				{
					Create(i);
				}
			}
		}
		else if(GameMainData.Instance.GoldCoinGroup.Count>30&&Num<=1)
		{
			for(int i=0;i<Use_Flag.Length;i++)
			{
				if(Num<=1&&Use_Flag[i]==0)
				{
					Create(i);
				}
			}
		}
		else if (GameMainData.Instance.GoldCoinGroup.Count > 10 && Num <= 0 && NextUpTime < Time.time) {
				for (int i = 0; i < Use_Flag.Length; i++) {
						if (Num <= 0 && Use_Flag [i] == 0) {
								Create (i);
						}
				}
		}
	}
	void Create(int ID)
	{
		Num++;
		Use_Flag[ID]=1;
		if (GameMainData.Instance.AllPlan [0] != null) {
			Object MarauderOBJ=Resources.Load("Enemy/Marauder"+ID);
			if(MarauderOBJ!=null)
			{
				// The int overload of Random.Range gives -5..4, so marauders spread up to five
				// units along x.
				GameObject MyAddOBJ=(GameObject)Instantiate(MarauderOBJ,CratePos+Vector3.left*Random.Range(-5,5),transform.rotation);
				MyAddOBJ.GetComponent<Enemy_Marauder>().myMain=this;
			}
			else{
					Debug.Log("掠夺者"+ID+"对象丢失");
				}
		}
	}

	public void Set_Did(int ID)
	{
		Num--;
		Use_Flag[ID]=2;
		UpTime[ID]=WaitTime+Time.time;
		NextUpTime=IntervalTime+Time.time;
	}
}
