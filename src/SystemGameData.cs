/*
 * Fills a set of static tables with fixed game data when this component wakes: plane shop entries,
 * boss entries, Ren, bullet and missile level tables, and a 42-entry text table in six languages.
 * Awake calls each loader once. Each loader builds a fresh object and array from literals and
 * stores it in its static field, replacing whatever was there. Because the fields are static,
 * every instance shares them, and code that reads them before any Awake has run sees null. The
 * loaders read nothing but literals, so their call order in Awake does not matter.
 */
using UnityEngine;
using System;

using UnityEngine.UI;

/// <summary>
/// Its only instance member is Awake; all data sits in static fields, so a second instance in a
/// scene rebuilds the same tables when it wakes.
/// </summary>
public class SystemGameData : MonoBehaviour {

	/// <summary>
	/// Shop table built by LoadPlaneDate; null until that method has run.
	/// </summary>
	public static _PlaneData myPlaneData;

	/// <summary>
	/// Reuses the _PlaneData type, but LoadBossDate sets only Name and Synopsis on its entries, so
	/// the other fields keep their defaults.
	/// </summary>
	public static _PlaneData myBossData;

	/// <summary>
	/// Five-level table built by LoadRenDate, indices 0 to 4.
	/// </summary>
	public static _RenData myRenData;

	/// <summary>
	/// Four-entry table built by LoadBulletDate, indices 0 to 3.
	/// </summary>
	public static _BulletData myBulletData;

	/// <summary>
	/// Four-entry table built by LoadMissileDate, indices 0 to 3.
	/// </summary>
	public static _MissileData myMissileData;

	/// <summary>
	/// Text table built by LoadLanguage: the outer index picks a message (0 to 41), and the inner
	/// index picks one of six language columns.
	/// </summary>
	public static _TxtCommand myLanguage;

	/// <summary>
	/// A static field rather than a const, so any code can reassign it at run time.
	/// </summary>
	public static string Ver="1.9.0";
	/// <summary>
	/// Unity calls Awake once per instance; every table is rebuilt here, so changes other code made
	/// to these statics are lost if another instance wakes later.
	/// </summary>
	void Awake(){
		LoadPlaneDate ();
		LoadBossDate ();
		LoadRenDate ();
		LoadBulletDate ();
		LoadMissileDate ();
		LoadLanguage ();

	}
	/// <summary>
	/// Rebuilds the bullet table as four _BulletLevel entries at indices 0 to 3, each with Money
	/// 10; reading index 4 or above throws IndexOutOfRangeException.
	/// </summary>
	public static void LoadBulletDate(){
		myBulletData=new _BulletData();
		myBulletData.BulletData=new _BulletLevel[]{
			new _BulletLevel () {
				// Each entry keeps its own UpLevelOffset and Skill with no shared progression
				// (Skill is 0.4, 0.2, 20 and 1 across indices 0 to 3), so changing one index
				// leaves the others untouched.
				Money = 10, 
				UpLevelOffset = 1.2f, 
				Skill = 0.4f
			}, 
			new _BulletLevel () {
				Money = 10, 
				UpLevelOffset = 2.3f, 
				Skill = 0.2f
			},
			new _BulletLevel () {
				Money = 10, 
				UpLevelOffset = 2f, 
				Skill = 20
			}, 
			new _BulletLevel () {
				Money = 10, 
				UpLevelOffset = 3f, 
				Skill = 1f
			},
		};
	}
	/// <summary>
	/// Same shape as the bullet table: four entries at indices 0 to 3, each with Money 50, five
	/// times the bullet value of 10.
	/// </summary>
	public static void LoadMissileDate(){
		myMissileData=new _MissileData();
		myMissileData.MissileData=new _MissileLevel[]{
			new _MissileLevel () {
				// Across indices 0 to 3, Skill runs 5, 0.5, 1 and 1, and UpLevelOffset runs 0.6,
				// 1.5, 1.3 and 1.5.
				Money = 50, 
				UpLevelOffset = 0.6f, 
				Skill = 5
			}, 
			new _MissileLevel () {
				Money = 50, 
				UpLevelOffset = 1.5f, 
				Skill = 0.5f
			},
			new _MissileLevel () {
				Money = 50, 
				UpLevelOffset = 1.3f, 
				Skill = 1
			}, 
			new _MissileLevel () {
				Money = 50, 
				UpLevelOffset = 1.5f, 
				Skill = 1f
			},
		};
	}
	/// <summary>
	/// Rebuilds the Ren table with five levels at indices 0 to 4; any index past 4 is out of range.
	/// </summary>
	public static void LoadRenDate(){
		myRenData=new _RenData();
		myRenData.RenData=new _RenLevel[]{
			new _RenLevel () {
				// NextLevel_BV rises 50, 200, 300, 400, 500 while NextLevelOffset falls by 0.01
				// per level, from 1.1 down to 1.06; Money starts at 0 for level 0 and climbs to
				// 5000 at level 4.
				NextLevel_BV = 50, 
				NextLevelOffset = 1.1f, 
				Skill = 0.001f,
				Money=0
			}, 
			new _RenLevel () {
				NextLevel_BV = 200, 
				NextLevelOffset = 1.09f, 
				Skill = 1,
				Money=100
			},
			new _RenLevel () {
				NextLevel_BV = 300, 
				NextLevelOffset = 1.08f, 
				Skill = 0.2f,
				Money=500
			}, 
			new _RenLevel () {
				NextLevel_BV = 400, 
				NextLevelOffset = 1.07f, 
				Skill = 1,
				Money=1000
			},
			new _RenLevel () {
				NextLevel_BV = 500, 
				NextLevelOffset = 1.06f, 
				Skill = 0.1f,
				Money=5000
			},
		};
	}
	/// <summary>
	/// Rebuilds the plane shop list with nine entries at indices 0 to 8; entries are not sorted by
	/// Price, so code that needs price order has to sort them itself.
	/// </summary>
	public static void LoadPlaneDate(){
		myPlaneData=new _PlaneData();
		myPlaneData.PlaneData=new _PlanePrice[]{
			new _PlanePrice () {
				// Name pairs a model code with a Chinese name in parentheses, while Synopsis holds
				// the English name. Price 0 at index 6 and Price 1 at indices 7 and 8 are the
				// lowest, and 100000 at index 5 is the highest.
				Price = 8000, 
				Name = "F4U(海盜)", 
				Blood = 4,
				Speed = 4, 
				Synopsis = "F4U Corsair"
			}, 
			new _PlanePrice () {
				Price = 2000, 
				Name = "KI-84(疾風)", 
				Blood = 3,
				Speed = 5, 
				Synopsis = "KI-84 Franck"
			},
			new _PlanePrice () {
				Price = 5000, 
				Name = "P-40(戰斧)", 
				Blood = 5,
				Speed = 3, 
				Synopsis = "Curtiss P-40 Fighter"
			}, 
			new _PlanePrice () {
				Price = 50000, 
				Name = "MD-500(小鳥)", 
				Blood = 5,
				Speed = 10, 
				Synopsis = "McDonnell-Douglas MD-500"
			},
			new _PlanePrice () {
				Price = 10000, 
				Name = "P-38(閃電)", 
				Blood = 8,
				Speed = 5, 
				Synopsis = "Lockheed P-38 Lightning"
			}, 
			new _PlanePrice () {
				Price = 100000, 
				Name = "Su-27(側衛)", 
				Blood = 10,
				Speed = 10, 
				Synopsis = "Sukhoi Su-27 Flanker"
			}, 
			new _PlanePrice () {
				Price = 0, 
				Name = "D-5(信天翁)", 
				Blood = 3,
				Speed = 2, 
				Synopsis = "Albatros D.V"
			},
			new _PlanePrice () {
				Price = 1, 
				Name = "Tu-2(球棒)", 
				Blood = 10,
				Speed = 2, 
				Synopsis = "Tupolev Tu-2"
			}, 

			new _PlanePrice () {
				Price = 1, 
				Name = "He-177(狮鹫)", 
				Blood = 20,
				Speed = 1, 
				Synopsis = "Heinkel He 1 Griffi"
			}
		};
	}
	/// <summary>
	/// Rebuilds the boss list with two entries, the same two models as plane indices 7 and 8, but
	/// only Name and Synopsis are set.
	/// </summary>
	public static void LoadBossDate(){
		myBossData=new _PlaneData();
		myBossData.PlaneData=new _PlanePrice[]{
			
			new _PlanePrice () {
				// Price, Blood and Speed are left unset, so any stat read from these entries is
				// the default value of the field's type.
				Name = "Tu-2(球棍)", 
				Synopsis = "Tupolev Tu-2"
			}, 
			new _PlanePrice () {
				Name = "He-177(獅鷲)", 
				Synopsis = "Heinkel He 177 Griffi"
			}
		};
	}

	/// <summary>
	/// Private, unlike the other loaders, so within this class only Awake rebuilds the text table.
	/// </summary>
	static void LoadLanguage(){
		myLanguage = new _TxtCommand();
		// Fixed size 42 matches the highest slot filled, 41; adding a message means growing this
		// number, and any slot left unassigned stays null.
		myLanguage.TxtCommand=new _TxtLanguage[42];

		// Every entry's six strings follow one order: English, simplified Chinese, traditional
		// Chinese, Japanese, a Portuguese/Spanish column, then Russian. A new entry must keep that
		// order and count, or the same language index returns a different language or goes out of
		// range.
		myLanguage.TxtCommand [0] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Are you sure you want to delete all game archives?"},
				new _Txt () {mytxt = "是否删除所有存档？\n-此步骤不可逆-"},
				new _Txt () {mytxt = "您確認删除所有的\n存檔數據？"},
				new _Txt () {mytxt = "すべてのゲームのファイルを削除？"},
				new _Txt () {mytxt = "TEM certeza que deseja apagar todos OS arquivos do Jogo?"},
				new _Txt () {mytxt = "вы уверены, что хотите удалить все игры архивов?"}
			}
		};

		// A short label; the English and fifth columns share the same word.
		myLanguage.TxtCommand [1] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Free"},
				new _Txt () {mytxt = "免费"},
				new _Txt () {mytxt = "免費"},
				new _Txt () {mytxt = "無料"},
				new _Txt () {mytxt = "Free"},
				new _Txt () {mytxt = "бесплатно"}
			}
		};
		// The string carries no amount, so any number shown after the colon has to be appended
		// elsewhere.
		myLanguage.TxtCommand [2] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "80% selling of plane,\nGive you GoldStar:"},
				new _Txt () {mytxt = "是否要8折卖出当前飞机？\n卖出将获得星星:"},
				new _Txt () {mytxt = "是否要8折賣出當前飛機？賣出將獲得星星:"},
				new _Txt () {mytxt = "8割引で現在の飛行機を売りますか？\n飛行機を売って星を獲得する:"},
				new _Txt () {mytxt = "80% a Venda do avião,\nDer estrella de oro:"},
				new _Txt () {mytxt = "Нужно ли продать этот самолет со скидкой в 80%?продаются Золотые звезды:"}
			}
		};
		myLanguage.TxtCommand [3] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Use the GoldStar to buy an airplane."},
				new _Txt () {mytxt = "使用星星购买新飞机。从免费到昂贵的都有, 速度与护甲性能都不相同。"},
				new _Txt () {mytxt = "使用星星購買飛機。"},
				new _Txt () {mytxt = "星を使って飛行機を買う。"},
				new _Txt () {mytxt = "Use a Goldstar para comprar um avião."},
				new _Txt () {mytxt = "звезды, которые используют Золотые звезды, купили самолет."}
			}
		};
		myLanguage.TxtCommand [4] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Sell the plane and get the GoldStar."},
				new _Txt () {mytxt = "把当前飞机和武器，变卖成星星，可以购买更高性能的飞机。"},
				new _Txt () {mytxt = "賣掉飛機，得到星星。"},
				new _Txt () {mytxt = "飛行機を売って、星を得ます。"},
				new _Txt () {mytxt = "Vender el avión y obtener la estrella de oro."},
				new _Txt () {mytxt = "Продай самолет, чтобы получить золотую звезду."}
			}
		};
		myLanguage.TxtCommand [5] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "When the missile is installed, the aircraft color can be customized."},
				new _Txt () {mytxt = "当安装导弹后，就可以开启飞机颜色自定义。"},
				new _Txt () {mytxt = "當安裝飛彈後，就可以開啟飛機顏色自定義。"},
				new _Txt () {mytxt = "ミサイルをインストールすると、飛行機の色のカスタマイズが可能です。"},
				new _Txt () {mytxt = "Quando o míssil é instalado, a aeronave de cor Pode ser personalizada."},
				new _Txt () {mytxt = "когда ракета установлена, самолет цвет можно настроить."}
			}
		};
		myLanguage.TxtCommand [6] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Strengthen your weapons here, but you must prepare many Goldstar."},
				new _Txt () {mytxt = "飞机太弱了？这里的工具，可以打造具有洪荒之力的，超级武器！(有星星才会开启)"},
				new _Txt () {mytxt = "在這裡加强你的武器，但是你一定要準備很多星星"},
				new _Txt () {mytxt = "ここではあなたの武器を強化するが、あなたはきっと多くの星を用意しなければならない。"},
				new _Txt () {mytxt = "Reforçar as Armas aqui, MAS você deve se preparar muitos estrella de oro."},
				new _Txt () {mytxt = "усилийте свое оружие здесь, но вы должны быть готовы к большому золотому звезду."}
			}
		};
		// A \n inside a string forces a line break in the displayed text, and each language places
		// its breaks on its own, so line counts differ by column.
		myLanguage.TxtCommand [7] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "You can always go back to base to \nsave Goldstar."},
				new _Txt () {mytxt = "飞机红了?敌人进攻太猛烈了?赶快撤退,连同星星带回家，存起来."},
				new _Txt () {mytxt = "您可以隨時返航。這樣就可以把得到的星星，帶回基地保存。"},
				new _Txt () {mytxt = "いつでもお帰りできます。それは、手に入れた星を、基地に持ち帰って保存することができる。"},
				new _Txt () {mytxt = "Você sempre Pode Voltar para a base para \nsave estrella de oro."},
				new _Txt () {mytxt = "Вы можете вернуться в полярные места в любое время, чтобы сохранить Золотые звезды."}
			}
		};
		myLanguage.TxtCommand [8] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Kill it,you can go to double Goldstar."},
				new _Txt () {mytxt = "直升机会抢走玩家的星星。打爆它双倍吐出星星。"},
				new _Txt () {mytxt = "直升機會搶奪玩家的星星，擊毀它，就會把星星雙倍返還。"},
				new _Txt () {mytxt = "ヘリコプターはプレーヤーの星を奪い取って、それを破壊して、星の倍を返します。"},
				new _Txt () {mytxt = "Mátalo, usted puede ir a doble estrella de oro."},
				new _Txt () {mytxt = "убивая его, ты получишь двойную золотую звезду."}
			}
		};
		myLanguage.TxtCommand [9] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Indie game producer：\n\t            IndieDev_Sample\n\nContact me：\n  The QQ group:100000000"},
				new _Txt () {mytxt = "独立游戏制作人：IndieDev_Sample\nIOS编译：PortStudio\n辅助程序：成员甲\n辅助策划：成员乙\n飞机模型制作：\n成员丙  成员丁 成员戊 成员己\n场景模型制作：成员庚\n\n感谢：\n示例工作室 -  成员辛\n对本游戏的大力支持。\n\n游戏反馈交流QQ群：100000000"},
				new _Txt () {mytxt = "独立游戏制作人：\n\t            IndieDev_Sample\n\n聯系我：\n  QQ群:100000000"},
				new _Txt () {mytxt = "独立ゲームプロデューサー：\n\t            IndieDev_Sample\n\n私に連絡してください：\n  QQ群:100000000"},
				new _Txt () {mytxt = "Indie game producer：\n\t            IndieDev_Sample\n\nContact me：\n  The QQ group:100000000"},
				new _Txt () {mytxt = "Indie game producer：\n\t            IndieDev_Sample\n\nContact me：\n  The QQ group:100000000"}
			}
		};
		myLanguage.TxtCommand [10] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "New Record"},
				new _Txt () {mytxt = "新纪录!!"},
				new _Txt () {mytxt = "新紀錄!!"},
				new _Txt () {mytxt = "新記録!!"},
				new _Txt () {mytxt = "Novo recorde"},
				new _Txt () {mytxt = "новый рекорд"}
			}
		};
		// Entries 11 to 14 are short option labels of one or two words.
		myLanguage.TxtCommand [11] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Default"},
				new _Txt () {mytxt = "原色"},
				new _Txt () {mytxt = "原色"},
				new _Txt () {mytxt = "原色"},
				new _Txt () {mytxt = "Default"},
				new _Txt () {mytxt = "По умолчанию"}
			}
		};
		myLanguage.TxtCommand [12] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Pat"},
				new _Txt () {mytxt = "图案"},
				new _Txt () {mytxt = "圖案"},
				new _Txt () {mytxt = "図案"},
				new _Txt () {mytxt = "Padrão"},
				new _Txt () {mytxt = "рисунок"}
			}
		};
		myLanguage.TxtCommand [13] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Tex"},
				new _Txt () {mytxt = "花纹"},
				new _Txt () {mytxt = "花紋"},
				new _Txt () {mytxt = "模様"},
				new _Txt () {mytxt = "Textura"},
				new _Txt () {mytxt = "узоры"}
			}
		};
		myLanguage.TxtCommand [14] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Nothing"},
				new _Txt () {mytxt = "无"},
				new _Txt () {mytxt = "無"},
				new _Txt () {mytxt = "無"},
				new _Txt () {mytxt = "Nada"},
				new _Txt () {mytxt = "ничего"}
			}
		};
		myLanguage.TxtCommand [15] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "bought"},
				new _Txt () {mytxt = "已购"},
				new _Txt () {mytxt = "已買"},
				new _Txt () {mytxt = "購入済み"},
				new _Txt () {mytxt = "Compro"},
				new _Txt () {mytxt = "купил"}
			}
		};
		// Entries 16, 17 and 18 are bare time-unit words, with one-letter forms in the last two
		// columns.
		myLanguage.TxtCommand [16] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "sec"},
				new _Txt () {mytxt = "秒"},
				new _Txt () {mytxt = "秒"},
				new _Txt () {mytxt = "秒"},
				new _Txt () {mytxt = "s"},
				new _Txt () {mytxt = "s"}
			}
		};
		myLanguage.TxtCommand [17] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "min"},
				new _Txt () {mytxt = "分"},
				new _Txt () {mytxt = "分"},
				new _Txt () {mytxt = "分"},
				new _Txt () {mytxt = "m"},
				new _Txt () {mytxt = "m"}
			}
		};
		myLanguage.TxtCommand [18] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "hr"},
				new _Txt () {mytxt = "时"},
				new _Txt () {mytxt = "时"},
				new _Txt () {mytxt = "时"},
				new _Txt () {mytxt = "h"},
				new _Txt () {mytxt = "h"}
			}
		};
		// Entries 19 to 28 are labels wrapped in angle brackets with a trailing space, so text
		// joined after them starts one space after the label.
		myLanguage.TxtCommand [19] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "<Level> "},
				new _Txt () {mytxt = "<等级> "},
				new _Txt () {mytxt = "<等級> "},
				new _Txt () {mytxt = "<等級> "},
				new _Txt () {mytxt = "<Nível> "},
				new _Txt () {mytxt = "<уровень> "}
			}
		};
		myLanguage.TxtCommand [20] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "<Target of killing> "},
				new _Txt () {mytxt = "<歼灭目标> "},
				new _Txt () {mytxt = "<殲滅目標> "},
				new _Txt () {mytxt = "<撃殺目標> "},
				new _Txt () {mytxt = "<Alvo de matar> "},
				new _Txt () {mytxt = "<уничтожить цель> "}
			}
		};
		myLanguage.TxtCommand [21] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "<Friendship> "},
				new _Txt () {mytxt = "<亲密> "},
				new _Txt () {mytxt = "<親密> "},
				new _Txt () {mytxt = "<友情> "},
				new _Txt () {mytxt = "<Amizade> "},
				new _Txt () {mytxt = "<дружба> "}
			}
		};
		myLanguage.TxtCommand [22] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Full"},
				new _Txt () {mytxt = "满血"},
				new _Txt () {mytxt = "滿血"},
				new _Txt () {mytxt = "血が満ちている"},
				new _Txt () {mytxt = "Lleno"},
				new _Txt () {mytxt = "полное"}
			}
		};
		myLanguage.TxtCommand [23] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "<Blood filling speed> "},
				new _Txt () {mytxt = "<回血速度> "},
				new _Txt () {mytxt = "<補血速度> "},
				new _Txt () {mytxt = "<補血速度> "},
				new _Txt () {mytxt = "<Velocidade de enchimento De Sangue> "},
				new _Txt () {mytxt = "<скорость возврата крови> "}
			}
		};
		myLanguage.TxtCommand [24] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "<Blood increase> "},
				new _Txt () {mytxt = "<血槽上限> "},
				new _Txt () {mytxt = "<血格上限> "},
				new _Txt () {mytxt = "<血の上限> "},
				new _Txt () {mytxt = "<Aumento De Sangue> "},
				new _Txt () {mytxt = "<верхний предел крови> "}
			}
		};

		myLanguage.TxtCommand [25] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "<Speed lifting> "},
				new _Txt () {mytxt = "<提升速度> "},
				new _Txt () {mytxt = "<速度提升> "},
				new _Txt () {mytxt = "<スピードが上がる> "},
				new _Txt () {mytxt = "<Velocidade de elevação> "},
				new _Txt () {mytxt = "<повышение скорости> "}
			}
		};
		myLanguage.TxtCommand [26] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "<Firepower lifting> "},
				new _Txt () {mytxt = "<火力加强> "},
				new _Txt () {mytxt = "<火力加强> "},
				new _Txt () {mytxt = "<火力が強い> "},
				new _Txt () {mytxt = "<Potencia de elevación> "},
				new _Txt () {mytxt = "<усилие огня> "}
			}
		};
		myLanguage.TxtCommand [27] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "<Income addition> "},
				new _Txt () {mytxt = "<收益加成> "},
				new _Txt () {mytxt = "<收入新增> "},
				new _Txt () {mytxt = "<収入が増える> "},
				new _Txt () {mytxt = "<Rendimento além> "},
				new _Txt () {mytxt = "<доходы того> "}
			}
		};
		myLanguage.TxtCommand [28] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "<Next level> "},
				new _Txt () {mytxt = "<下一级> "},
				new _Txt () {mytxt = "<下一級> "},
				new _Txt () {mytxt = "<次のレベル> "},
				new _Txt () {mytxt = "<Próximo nível> "},
				new _Txt () {mytxt = "<следующий уровень> "}
			}
		};
		// Entries 29 to 31 name three color slots, and entries 32 to 34 name three surface
		// finishes.
		myLanguage.TxtCommand [29] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Back Color"},
				new _Txt () {mytxt = "底色"},
				new _Txt () {mytxt = "底色"},
				new _Txt () {mytxt = "底の色"},
				new _Txt () {mytxt = "A cor do Fundo"},
				new _Txt () {mytxt = "нижний цвет"}
			}
		};
		myLanguage.TxtCommand [30] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Main Color"},
				new _Txt () {mytxt = "主色"},
				new _Txt () {mytxt = "主色"},
				new _Txt () {mytxt = "主の色"},
				new _Txt () {mytxt = "Cor principal"},
				new _Txt () {mytxt = "главный цвет"}
			}
		};
		myLanguage.TxtCommand [31] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "SecondColor"},
				new _Txt () {mytxt = "辅色"},
				new _Txt () {mytxt = "輔色"},
				new _Txt () {mytxt = "次の色"},
				new _Txt () {mytxt = "A segunda cor"},
				new _Txt () {mytxt = "второй цвет"}
			}
		};
		myLanguage.TxtCommand [32] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "(Extinction)"},
				new _Txt () {mytxt = "(哑光)"},
				new _Txt () {mytxt = "(消光)"},
				new _Txt () {mytxt = "(つや消し)"},
				new _Txt () {mytxt = "(Extinção)"},
				new _Txt () {mytxt = "(немой свет)"}
			}
		};
		myLanguage.TxtCommand [33] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "(Gloss)"},
				new _Txt () {mytxt = "(光泽)"},
				new _Txt () {mytxt = "(光澤)"},
				new _Txt () {mytxt = "(光沢)"},
				new _Txt () {mytxt = "(Brilho)"},
				new _Txt () {mytxt = "(блеск)"}
			}
		};
		myLanguage.TxtCommand [34] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "(Metal)"},
				new _Txt () {mytxt = "(金属)"},
				new _Txt () {mytxt = "(金屬)"},
				new _Txt () {mytxt = "(アルミ)"},
				new _Txt () {mytxt = "(Metal)"},
				new _Txt () {mytxt = "(металл)"}
			}
		};
		// Like entry 2, this ends with a colon and holds no amount of its own.
		myLanguage.TxtCommand [35] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Thank you for watching the full video.\n Reward GoldStar:"},
				new _Txt () {mytxt = "感谢观看完整的视频。\n 奖励星星："},
				new _Txt () {mytxt = "感謝觀看完整的視頻。\n 獎勵星星："},
				new _Txt () {mytxt = "完全なビデオを見ることに感謝します。\n 奨励星星："},
				new _Txt () {mytxt = "Gracias por ver el video completo.\nRecompensa estrella de oro: "},
				new _Txt () {mytxt = "Спасибо за просмотр полных видео.\nнаграды за звезды:"}
			}
		};
		// Entries 36 and 37 hold identical strings in every column, so either index shows the same
		// message.
		myLanguage.TxtCommand [36] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "The film is not full and can't be rewarded."},
				new _Txt () {mytxt = "影片未播放完整，\n 无法奖励。"},
				new _Txt () {mytxt = "影片未播放完整，\n 無法獎勵。"},
				new _Txt () {mytxt = "映画は完全に放送されていない、奨励できない。"},
				new _Txt () {mytxt = "La película completa sin jugar, no recompensa."},
				new _Txt () {mytxt = "фильм невоспроизведен и не может быть поощрен."}
			}
		};
		myLanguage.TxtCommand [37] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "The film is not full and can't be rewarded."},
				new _Txt () {mytxt = "影片未播放完整，\n 无法奖励。"},
				new _Txt () {mytxt = "影片未播放完整，\n 無法獎勵。"},
				new _Txt () {mytxt = "映画は完全に放送されていない、奨励できない。"},
				new _Txt () {mytxt = "La película completa sin jugar, no recompensa."},
				new _Txt () {mytxt = "фильм невоспроизведен и не может быть поощрен."}
			}
		};
		// Label text only; it carries no version number.
		myLanguage.TxtCommand [38] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Version"},
				new _Txt () {mytxt = "版本"},
				new _Txt () {mytxt = "版本"},
				new _Txt () {mytxt = "バージョン"},
				new _Txt () {mytxt = "Version"},
				new _Txt () {mytxt = "версия"}
			}
		};

		// Starts with a space and holds no number, so a count placed in front of it stays
		// separated from the words.
		myLanguage.TxtCommand [39] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = " seconds later,\n enter the battle."},
				new _Txt () {mytxt = " 秒后，进入战斗"},
				new _Txt () {mytxt = " 秒後，進入戰鬥。"},
				new _Txt () {mytxt = " 秒後、戦いに入ります。"},
				new _Txt () {mytxt = " segundos más tarde,\n entrar en la batalla."},
				new _Txt () {mytxt = " секунд,\n вступить в бой."}
			}
		};
		myLanguage.TxtCommand [40] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "FIGHT TO THE DEATH"},
				new _Txt () {mytxt = "殊死搏斗"},
				new _Txt () {mytxt = "殊死搏鬥"},
				new _Txt () {mytxt = "死 闘"},
				new _Txt () {mytxt = "Pelea de muerte"},
				new _Txt () {mytxt = "мёртвый ковш"}
			}
		};
		// Last slot, index 41; the array size of 42 leaves no room after it.
		myLanguage.TxtCommand [41] = new _TxtLanguage () {
			txtLanguage = new _Txt[]{
				new _Txt () {mytxt = "Nationality"},
				new _Txt () {mytxt = "国 籍"},
				new _Txt () {mytxt = "國 籍"},
				new _Txt () {mytxt = "国 籍"},
				new _Txt () {mytxt = "Nacionalidad"},
				new _Txt () {mytxt = "гражданство"}
			}
		};
    }
}
