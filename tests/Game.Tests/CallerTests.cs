/*
 * Checks that the game's static data tables survive a save to disk and a read back, and that
 * WebLogic's server calls change the player statics. The first two tests fill each table pool with
 * known values in a fresh temp folder, clear them, read them back, and compare. They also check
 * that reads from an empty folder leave each table object as it was. The last two register an
 * account through GameRun, which drives the menu scene against the server Program.Boot started,
 * and call WebLogic methods directly. They then let game time pass so the answers land in
 * GamePlayerInfo, totalALL_net and the dialog labels reported to GameRun.Lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CS2WebServer.DataStruct;
using UnityEngine;
using Xunit;

// Calls offered to a caller (JOBS.md D1, D2): the data tables saved to a folder and read back, and WebLogic's server calls
// made on the menu scene's WebLogic against the server stand-in. (D3, the race time text, is in ToolsTests.)
public class CallerTests
{
	// ---------------------------------------------------------------- D1 data tables

	[Fact]
	public void EveryTableSavedToAFolderReadsBackTheSame()
	{
		// NewFolder gives a new empty directory per call, so the file count checked at the end
		// covers only what these save calls wrote.
		string dir = NewFolder();
		// The test replaces the shared config instance, so the running game's one is kept here and
		// put back in finally.
		ServerConfigData config = ServerConfigData._Instance;
		try
		{
			// Each value differs from a new object's default (AILevel 3, AIWaitTime 5), so the
			// asserts can only pass if the values came back from the files.
			Pool_AI.aiDataDict = new Dictionary<int, AIData> { { 1, new AIData { mapID = 2, AILevel = 3 } }, { 2, new AIData { AIWaitTime = 5 } } };
			Pool_AI.aiGolbeData = new AIGolbeData { AINowUsedNum = 7 };
			Pool_MonsterWave.monsterWaveDataList = new List<MonsterOneWaveData> { new MonsterOneWaveData(), new MonsterOneWaveData { waveLevel = 2, goldenMoney = 9 } };
			Pool_RoomList.lobby1RoomList = new List<RoomVirData> { new RoomVirData { roomName = "a" }, new RoomVirData { roomName = "b" } };
			Pool_RoomList.lobby2RoomList = new List<RoomVirData> { new RoomVirData { roomName = "c" } };
			Pool_RoomList.lobby3RoomList = new List<RoomVirData> { new RoomVirData { roomName = "d" } };
			Pool_VIP.vipList = new List<VIPData> { new VIPData(), new VIPData { vipLevel = 2, vipOpenGuns = "7|8" } };
			Pool_Weapon.weaponDataDict = new Dictionary<int, WeaponData> { { 3, new WeaponData { damage = 2.5f } }, { 5, new WeaponData { maxBullet = 30 } } };
			// A non-ASCII player name makes the round trip check the text encoding of the rank
			// file as well as its structure.
			PlayersRank.playerRankList = new List<OnePlayerRank> { new OnePlayerRank { playerName = "甲", playerKillPoint = 3 }, new OnePlayerRank { playerDeadPoint = 4 } };
			ServerConfigData._Instance = new ServerConfigData { webServerURL = "http://a", version = 3.3f, isNeedForceUpdateClient = true };
			// The item table is not replaced. The reference is taken before it is nulled, so the
			// count compared later is the game's own table's count.
			Dictionary<int, ItemData> items = Pool_ItemData.itemDataDict;   // the game's own item table

			// Every table is saved before any is cleared, so all the files exist before the first
			// read.
			Pool_AI.saveAIData(dir); Pool_AI.saveAIGolbeData(dir); Pool_ItemData.saveItemData(dir); Pool_MonsterWave.saveMonsterWaveData(dir);
			Pool_RoomList.saveAllLobbyList(dir); Pool_VIP.saveVIPData(dir); Pool_Weapon.saveWeaponData(dir);
			PlayersRank.saveRankData(dir); ServerConfigData.saveServerConfigData(dir);
			// Nulling every table means a read that silently did nothing would leave null and fail
			// the asserts, not pass on leftover objects.
			Pool_AI.aiDataDict = null; Pool_AI.aiGolbeData = null; Pool_ItemData.itemDataDict = null; Pool_MonsterWave.monsterWaveDataList = null;
			Pool_RoomList.lobby1RoomList = Pool_RoomList.lobby2RoomList = Pool_RoomList.lobby3RoomList = null; Pool_VIP.vipList = null;
			Pool_Weapon.weaponDataDict = null; PlayersRank.playerRankList = null; ServerConfigData._Instance = null;
			Pool_AI.readAIData(dir); Pool_AI.readAIGolbeData(dir); Pool_ItemData.readItemData(dir); Pool_MonsterWave.readMonsterWaveData(dir);
			Pool_RoomList.readAllLobbyList(dir); Pool_VIP.readVIPData(dir); Pool_Weapon.readWeaponData(dir);
			PlayersRank.readRankData(dir); ServerConfigData.readServerConfigData(dir);

			Assert.Equal(new byte[] { 3, 5 }, new[] { Pool_AI.aiDataDict[1].AILevel, Pool_AI.aiDataDict[2].AIWaitTime });
			Assert.Equal(7, Pool_AI.aiGolbeData.AINowUsedNum);
			Assert.Equal(items.Count, Pool_ItemData.itemDataDict.Count);
			// A known entry of the game's own item table checks content as well as count.
			Assert.Equal("AK47", Pool_ItemData.itemDataDict[ItemConst.ITEM_AK47].itemName);
			Assert.Equal(9, Pool_MonsterWave.monsterWaveDataList[1].goldenMoney);
			Assert.Equal("b c d", Pool_RoomList.lobby1RoomList[1].roomName + " " + Pool_RoomList.lobby2RoomList[0].roomName + " " + Pool_RoomList.lobby3RoomList[0].roomName);
			Assert.Equal("7|8", Pool_VIP.vipList[1].vipOpenGuns);
			Assert.Equal(2.5f, Pool_Weapon.weaponDataDict[3].damage);
			Assert.Equal(30, Pool_Weapon.weaponDataDict[5].maxBullet);
			Assert.Equal("甲", PlayersRank.playerRankList[0].playerName);
			Assert.Equal(4, PlayersRank.playerRankList[1].playerDeadPoint);
			Assert.Equal("http://a", ServerConfigData._Instance.webServerURL);
			Assert.True(ServerConfigData._Instance.isNeedForceUpdateClient);
			// The folder was created empty for this test, so a table writing one file more or
			// fewer changes this count.
			Assert.Equal(21, Directory.GetFiles(dir).Length);   // each .dat and .txt inside the folder
		}
		finally
		{
			ServerConfigData._Instance = config;   // WebLogic reads the server address from it
			// The recursive delete removes the files inside as well; without it Directory.Delete
			// throws on a non-empty folder.
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void NoFileKeepsTheTablesABrokenRankFileIsIgnoredAndAnEmptyItemListDeletesItsFile()
	{
		string dir = NewFolder();
		try
		{
			// A fresh one-element list whose reference is compared after the read.
			List<VIPData> vip = Pool_VIP.vipList = new List<VIPData> { new VIPData() };
			Dictionary<int, WeaponData> weapons = Pool_Weapon.weaponDataDict;
			Dictionary<int, ItemData> items = Pool_ItemData.itemDataDict;
			List<RoomVirData> rooms = Pool_RoomList.lobby1RoomList;
			ServerConfigData config = ServerConfigData._Instance;
			// The folder is empty, so none of these reads finds its file. Assert.Same then checks
			// reference identity: a read that swapped in a new or empty table would fail even if
			// the contents matched.
			Pool_VIP.readVIPData(dir); Pool_Weapon.readWeaponData(dir); Pool_ItemData.readItemData(dir); Pool_RoomList.readAllLobbyList(dir);
			ServerConfigData.readServerConfigData(dir);
			Assert.Same(vip, Pool_VIP.vipList);
			Assert.Same(weapons, Pool_Weapon.weaponDataDict);
			Assert.Same(items, Pool_ItemData.itemDataDict);
			Assert.Same(rooms, Pool_RoomList.lobby1RoomList);
			Assert.Same(config, ServerConfigData._Instance);

			List<OnePlayerRank> rank = PlayersRank.playerRankList = new List<OnePlayerRank> { new OnePlayerRank() };
			// A rank file that is not XML: the read must neither throw nor replace the list.
			File.WriteAllText(Path.Combine(dir, "playersRank.dat"), "not xml");
			PlayersRank.readRankData(dir);
			Assert.Same(rank, PlayersRank.playerRankList);

			// The per-player item file lives in a subfolder named after the player id.
			string file = Path.Combine(dir, "p1", "ItemDataInGame.dat");
			Pool_ItemData.saveItemDataInGame(dir, "p1", new List<ItemDataInGame> { new ItemDataInGame { playerID = "p1", itemID = 5 }, new ItemDataInGame { playerID = "p1", itemID = 16 } });
			// Clearing the in-memory dictionary makes the following read take the list from the
			// file.
			Pool_ItemData.itemDataInGameDict.Clear();
			Pool_ItemData.readItemDataInGame(dir, "p1");
			// Index 1 holding item 16 shows the saved order is kept.
			Assert.Equal(16, Pool_ItemData.itemDataInGameDict["p1"][1].itemID);
			// Saving an empty list deletes the player's file and drops the player's key, as the
			// next two asserts check.
			Pool_ItemData.saveItemDataInGame(dir, "p1", new List<ItemDataInGame>());
			Assert.False(File.Exists(file));
			Assert.False(Pool_ItemData.itemDataInGameDict.ContainsKey("p1"));
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}

	// ---------------------------------------------------------------- D2 WebLogic's server calls

	[Fact]
	public void ServerCallsFillThePlayersMoneyItemsCarsAndOtherPlayer()
	{
		// The server is booted once and kept across Start calls, so the account registered here
		// still exists after the second Start at 371.
		GameRun.Start();
		string other = GameRun.NewName("other");
		// This account is registered first so startGetOtherPlayerInformation has someone to fetch.
		// Its nickname is "N" plus the login, as GameRun.Register sets it.
		GameRun.RegisterAndLogIn(other, "pw");
		GameRun.Start();
		string me = GameRun.NewName("caller");
		WebLogic web = LogIn(me);

		// Each WebLogic call is followed by "wait 1", which lets game time pass so the answer is
		// handled before the asserts read the statics.
		web.startBuyItemWithYXB(me, "pw", ItemConst.ITEM_AK47);
		GameRun.Do("wait 1");
		Assert.True(GameRun.Saw("label lab_content: 购买\r\nAK47\r\n成功"), GameRun.Dump());
		// Cleared so the item list seen later was filled only by startGetSelfItemInfo's answer.
		GamePlayerInfo.myItemList.Clear();
		// Several calls are made and then a single wait; all their answers are expected to be
		// handled within that second.
		web.startGetSelfItemInfo(me, "pw");
		web.startOnPassMonsterWave(me, "pw", 100);
		web.start_BuyMap(me, "pw", "1");
		web.start_ModifyCar(me, "pw", "0", "1", "1");
		web.startGetOtherPlayerInformation("N" + other);
		web.startAddDeadPoints(me, "pw", 3);
		web.startGetBillboard(me);
		GameRun.Do("wait 1");
		Assert.Equal(ItemConst.ITEM_AK47, GamePlayerInfo.myItemList[0].itemID);
		Assert.True(GamePlayerInfo.myItemList[0].buyItemEndTime > GamePlayerInfo.myItemList[0].buyItemStartTime);
		Assert.Equal(1500, GamePlayerInfo.myChildGameInfo.silverMoney);
		Assert.Equal("N" + other, GamePlayerInfo.otherPlayerBaiscInfo.playerName);
		// The other account was never charged, so it still shows the 1000 coins of a new account.
		Assert.Equal(1000, GamePlayerInfo.otherPlayerChildGameInfo.silverMoney);
		Assert.Equal(3, GamePlayerInfo.myChildGameInfo.deadPoint);

		// Set to -1 so the next assert proves the refresh actually wrote the value, not that it
		// was left over.
		GamePlayerInfo.myChildGameInfo.silverMoney = -1;
		web.startGetMySelfInfo(me, "pw");
		web.start_GetMyCarsInfo(me, "pw");
		GameRun.Do("wait 1");
		// Here the map and tuning charges show: 1500 less the server's price for map 1 and tuning
		// step 0, read from its tables so the test follows any price change.
		Assert.Equal(1500 - GameServer.Server.MapPrices[1] - GameServer.Server.TuningPrices[0], GamePlayerInfo.myChildGameInfo.silverMoney);
		// The request for map "1" is checked at index 2 of the bought-map flags, and the tuning
		// request at index 1 of the speed levels.
		Assert.Equal(1, totalALL_net.temp_Map_has_Bought[2]);
		Assert.Equal(1, totalALL_net.temp_Car_MaxSpeed[1]);
		// No line beginning "error:" may have been reported during the whole run.
		Assert.False(GameRun.SawStart("error:"), GameRun.Dump());
	}

	[Fact]
	public void PurchasesWithoutEnoughMoneyAndAnExchangeWithoutKOBShowTheirFailedDialogs()
	{
		GameRun.Start();
		string me = GameRun.NewName("poor");
		WebLogic web = LogIn(me);
		web.start_BuyMap(me, "pw", "1");   // spends all 1000 coins
		GameRun.Do("wait 1");

		// With no coins left, the coin purchase, the KOB exchange (the account has none) and the
		// KOB purchase each fail in turn.
		web.startBuyItemWithYXB(me, "pw", ItemConst.ITEM_AK47);
		GameRun.Do("wait 1");
		web.startKOBExchangeYXB(me, "pw", 1);
		GameRun.Do("wait 1");
		web.startBuyItemWithKOB(me, "pw", ItemConst.ITEM_AK47);
		GameRun.Do("wait 1");
		// Only the last three dialog labels are compared, in order, so earlier dialogs from
		// registration do not matter.
		List<string> shown = GameRun.Lines.FindAll(l => l.StartsWith("label lab_content: "));
		Assert.Equal(new[] { "label lab_content: 购买失败", "label lab_content: 兑换失败，请重新尝试", "label lab_content: 购买失败" },
			shown.GetRange(shown.Count - 3, 3));
		// The item list was cleared in LogIn, so a failed purchase that still added an item would
		// show here.
		Assert.Empty(GamePlayerInfo.myItemList);
	}

	// Registers and logs in; the menu scene's WebLogic.
	static WebLogic LogIn(string login)
	{
		GameRun.RegisterAndLogIn(login, "pw");
		// The message is the full report, printed only when the assert fails.
		Assert.True(WebLogic.isLoginSuccess, GameRun.Dump());
		GamePlayerInfo.myItemList.Clear();
		// The WebLogic component of the menu scene's object named webLogicObj, on which the tests
		// call the server methods.
		return GameObject.Find("webLogicObj").GetComponent<WebLogic>();
	}

	static string NewFolder()
	{
		// The "N" format gives 32 hex digits with no dashes, so each call gets a distinct folder
		// name.
		string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}
}
