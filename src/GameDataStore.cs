/*
 * Keeps the factory's game state in a binary file under the persistent data path and restores it
 * at startup. Game objects pass their state to the Store overloads, which replace a cached
 * serializable snapshot and call Save. Save writes at once only when five seconds have passed
 * since the last write; otherwise it starts one polling coroutine that writes later. Each write
 * can also mirror chosen state to PlayerPrefs as JSON and, at most once a minute, as a
 * space-separated byte backup that Load falls back on. Awake loads the file into the snapshots for
 * the Load overloads, and Start enables saving only after the production controller is
 * initialized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Newtonsoft.Json;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class GameDataStore : MonoBehaviour
{
	public static GameDataStore Instance;

	public DateTime gameTime
	{
		// A zero tick count means the time was never set, so the getter falls back to the current
		// UTC time.
		get { return _gameTime.Ticks != 0 ? _gameTime : DateTime.UtcNow; }
		set { _gameTime = value; }
	}

	public bool productionLineBuilt;
	public DateTime _gameTime;
	/// <summary>
	/// Load sets this only while it is still zero, so the first loaded save time is kept.
	/// </summary>
	public DateTime lastActualSaveTimestamp;

	[HideInInspector()]
	public bool saveDataFromFile;

	public string savePath;
	/// <summary>
	/// Starts at DateTime's default, so the first Save passes the five-second check at once.
	/// </summary>
	DateTime lastSaveTimestamp;
	bool savingEnabled;
	/// <summary>
	/// Zero means no PlayerPrefs byte backup has been started in this level yet.
	/// </summary>
	float lastSaveTimestampRealtime;

	void Awake()
	{
		Instance = this;
		savePath = Application.persistentDataPath + "/data.dat";
		// Five empty slots; Store(Stand) maps stand numbers 1 to 5 onto indexes 0 to 4. A
		// successful Load replaces the whole list with the saved one.
		stands = Enumerable.Repeat<SerializableStand>(null, 5).ToList();
		Load();
	}	

	void Start()
	{
		// EnableSaving calls Save at once, so the controller is initialized before the first
		// write.
		ProductionController.Instance.Initialize();

		EnableSaving();
	}

	List<SerializableStand> stands;   // nulls for not-created stands
	SerializableSubassemblies subassemblies;
	SerializableParking parking;
	SerializableStorehouse storehouse;
	SerializableFinalStand finalStand;
	SerializableWholesaleBuyer wholesaleBuyer;
	CheatingController cheatingController;


	private void _save()
	{
		var formatter = new BinaryFormatter();
		// The surrogate lets Vector3 values pass through BinaryFormatter; Load uses the same
		// selector to read them back.
		formatter.SurrogateSelector = getSurrogateSelector();

		PlayerData sd = new PlayerData();

		// Save and the wait coroutine measure the five-second gap from this timestamp.
		lastSaveTimestamp = DateTime.UtcNow;

		sd.savedAt = lastSaveTimestamp;
		sd.gameTime = PanelLiczniki.instancja.czasWGrze;
		sd.finalStand = finalStand;
		sd.stands = stands;
		sd.subassemblies = subassemblies;
		sd.parking = parking;
		sd.storehouse = storehouse;
		sd.productionLineBuilt = productionLineBuilt;
		sd.wholesaleBuyer = wholesaleBuyer;
		sd.cheatingController = cheatingController;

		// File.Create truncates any earlier file, so each save fully replaces the previous one.
		using (var stream = File.Create(savePath)) {
			formatter.Serialize(stream, sd);
			stream.Close();
		}

		if (saveDataFromFile)
		{
			// Exceptions from the JSON mirror are ignored, so the binary file already written
			// stays valid.
			try {
				SaveDataFromFile(sd);
			}
			catch {}
		}

		// The backup runs on the first save or when more than 60 seconds of level time have
		// passed; with the last backup at 30 s, the next one waits until after 90 s.
		if (lastSaveTimestampRealtime == 0 || lastSaveTimestampRealtime + 60 < Time.timeSinceLevelLoad)
		{
			lastSaveTimestampRealtime = Time.timeSinceLevelLoad;
			StartCoroutine(ZapiszStanFabrykiZPlikuDoPlayerPrefs(sd, formatter));
		}
	}

	const string dataFromFileKey = "dataFromFile";

	/// <summary>
	/// Builds a JSON copy that mixes snapshot values from data with live values read from the
	/// singletons. Null stand slots are skipped, and stands are keyed 1-based, so slot 0 becomes
	/// key 1.
	/// </summary>
	public void SaveDataFromFile(PlayerData data)
	{
		var dataFromFile = new DataFromFile();
		dataFromFile.gameTime = data.gameTime;
		dataFromFile.productionController = new ProductionControllerData();
		dataFromFile.productionController.allStandsWereBuilt = data.productionLineBuilt;

		for (var i = 0; i < data.stands.Count; i++)
		{
			if (data.stands[i] == null)
			{
				continue;
			}
			
			var standData = new StandData();
			standData.accuracy = data.stands[i].accuracy;
			standData.buildingInProgress = data.stands[i].buildingInProgress;
			standData.buildingTimePassed = data.stands[i].buildingTimePassed;
			standData.durablityMin = data.stands[i].durabilityMin;
			standData.finalBuildingTimeInSeconds = ProductionController.Instance.stands[i].buildingTimeSec;
			standData.level = data.stands[i].level;
			// Assumes ProductionController's stand list uses the same indexes as the snapshot
			// list.
			standData.productionTaps = ProductionController.Instance.stands[i].productionTaps;
			standData.productionTapsNeeded = ProductionController.Instance.stands[i].productionTapsNeeded;
			standData.state = data.stands[i].state;
			standData.unitsProduced = data.stands[i].unitsProduced;
			standData.upgradingInProgress = data.stands[i].upgradeInProgress;
			standData.upgradingTimeInSeconds = ProductionController.Instance.stands[i].totalUpgradeTime;
			standData.upgradingTimePassed = data.stands[i].upgradeTimePassed;
			dataFromFile.productionController.stands.Add(i + 1, standData);
		}

		var storehouseData = new StorehouseData();
		storehouseData.level = data.storehouse.level;
		storehouseData.capacity = data.storehouse.capacity;
		storehouseData.upgradingTimeInSeconds = Storehouse.Instance.totalUpgradeTime;
		storehouseData.upgradingInProgress = data.storehouse.upgradeInProgress;
		storehouseData.upgradingTimePassed = data.storehouse.upgradeTimePassed;

		foreach (var rawMaterial in Storehouse.Instance.rawMaterials)
		{
			storehouseData.rawMaterials.Add(rawMaterial.number, rawMaterial.quantity);
		}

		dataFromFile.storehouse = storehouseData;

		// Sums the material prices of all live subassemblies and stores the total as a string
		// under its own key.
		long i4 = 0L;
		foreach (var subassembly in Subassemblies.Instance.subassemblies)
		{
			i4 += subassembly.GetAllUsedMaterialsPrice();
		}
		PlayerPrefs.SetString("subassembliesEarnings", i4.ToString());

		var merchant = new MerchantData();
		merchant.dateWasSelected = true;
		merchant.nextDateTimeOfAppearance = Merchant.Instance.nextVisitTime;

		dataFromFile.merchant = merchant;

		PlayerPrefs.SetString(dataFromFileKey, JsonConvert.SerializeObject(dataFromFile));
		PlayerPrefs.Save();
	}

	// CORUTYNA, USTAWIA STAN MENEDZERA NA PLAYERPREFS//
	IEnumerator ZapiszStanFabrykiZPlikuDoPlayerPrefs(PlayerData data, BinaryFormatter formatter)
	{
		// Reads back the file just written by _save, so the backup matches the binary save.
		byte[] fileBytes = null;
		using (var stream = new FileStream(GameDataStore.Instance.savePath, FileMode.Open))
		{
			using (var reader = new BinaryReader(stream))
			{
				fileBytes = reader.ReadBytes(Convert.ToInt32(stream.Length));
			}
		}

		var builder = new StringBuilder(string.Empty);
		// Yields once per byte, so an N-byte file takes N frames before PlayerPrefs is written.
		// Bytes become decimal text with a trailing space: bytes 10 and 255 give "10 255 ".
		foreach (var fileByte in fileBytes)
		{
			builder.Append(fileByte.ToString() + " ");
			yield return null;
		}

		PlayerPrefs.SetString("data", builder.ToString());
		PlayerPrefsManager.Save();
	}

	public void Load(bool zKopii = false)
	{
		// With no file, every snapshot keeps its default value and the stand slots stay null.
		if (!File.Exists(savePath)) {
			return;
		}

		var formatter = new BinaryFormatter();
		formatter.SurrogateSelector = getSurrogateSelector();

		FileStream stream = null;
		PlayerData data = null;
		try {
			stream = File.Open(savePath, FileMode.Open);
			data = (PlayerData)formatter.Deserialize(stream);
		}
		catch {
			try {
				// stream is still null if File.Open itself threw, so Close is wrapped in its own
				// try.
				stream.Close();
			}
			catch {}

			if (zKopii || !PlayerPrefs.HasKey("data") || PlayerPrefs.GetString("data") == string.Empty) {
				return;
			}

			var backupBytes = new List<byte>();
			// Reverses the coroutine's format; RemoveEmptyEntries drops the empty piece after the
			// trailing space.
			foreach (var value in PlayerPrefs.GetString("data").Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)) {
				backupBytes.Add(Convert.ToByte(value));
			}
			File.Delete(Instance.savePath);
			File.WriteAllBytes(Instance.savePath, backupBytes.ToArray());
			Load(true);
			return;
		}
		stream.Close();

		// Stands and the cheating controller are always replaced, even by null. The other
		// snapshots are replaced only when the saved one exists.
		stands = data.stands;
		productionLineBuilt = data.productionLineBuilt;
		if (data.finalStand != null) {
			finalStand = data.finalStand;
		}
		if (data.subassemblies != null) {
			subassemblies = data.subassemblies;
		}
		if (data.parking != null) {
			parking = data.parking;
		}
		if (data.storehouse != null) {
			storehouse = data.storehouse;
		}
		if (data.wholesaleBuyer != null) {
			wholesaleBuyer = data.wholesaleBuyer;
		}
		cheatingController = data.cheatingController;
		if (lastActualSaveTimestamp.Ticks == 0)
		{
			lastActualSaveTimestamp = data.savedAt;
		}

		_gameTime = data.gameTime;
	}

	public CheatingController GetCheatingController()
	{
		// Created on demand, because a save may hold null for this field.
		if (cheatingController == null)
		{
			cheatingController = new CheatingController();
		}
		return cheatingController;
	}

	public void Store(CheatingController cheatingController)
	{
		this.cheatingController = cheatingController;
		this.Save();
	}

	public void Store(Stand stand)
	{
		// Stand numbers are 1-based; a number outside 1 to the list size throws.
		int standId = stand.standNumber - 1;
		stands[standId] = new SerializableStand(stand);
		this.Save();
	}

	public void Store(Subassemblies subassemblies)
	{
		this.subassemblies = new SerializableSubassemblies(subassemblies);
		this.Save();
	}

	public void ProductionLineBuilt()
	{
		this.productionLineBuilt = true;
		this.Save();
	}

	public void Store(Parking parking)
	{
		this.parking = new SerializableParking(parking);
		this.Save();

		// This JSON mirror is written whatever saveDataFromFile is set to, and any exception is
		// ignored after the binary save.
		try
		{
			var parkingData = new ParkingData();
			parkingData.level = parking.level;
			parkingData.upgradingTimeInSeconds = Parking.Instance.upgradeTimeSeconds;
			parkingData.upgradingTimePassed = Parking.Instance.upgradeTimePassed;
			parkingData.upgradingInProgress = Parking.Instance.upgradeInProgress;
			parkingData.parkingSpotsNumber = parking.parkingSpotsNumber;
			parkingData.numberOfCreatedCars = parking.carIndexNumber;

			foreach (var parkingCar in Parking.Instance.parkingCars)
			{
				var parkingCarData = new ParkingCarData();

				parkingCarData.id = parkingCar.id;
				// Gets -1 when the car's type is not in the name list.
				parkingCarData.typeId = GetCarTypeId(parkingCar);
				if (parkingCar.parkingSpot != null) {
					parkingCarData.parkingSpotId = parkingCar.parkingSpot.id;
				}
				parkingCarData.state = parkingCar.state;
				parkingCarData.sellingTime = parkingCar.sellingTime;
				parkingCarData.price = parkingCar.price;
				parkingCarData.sortingOrder = parkingCar.GetSortingOrder();
				// A direction of 0 maps to Down, 1 to Right, and any other value to Up.
				if (parkingCar.rotateDirection == 0){
					parkingCarData.rotateDirection = ParkingCarRotateDirection.Down;
				}else if (parkingCar.rotateDirection == 1){ 
					parkingCarData.rotateDirection = ParkingCarRotateDirection.Right;
				}else{
					parkingCarData.rotateDirection = ParkingCarRotateDirection.Up;
				}
				parkingCarData.isMovingAway = parkingCar.isMovingAway;

				parkingData.parkingCars.Add(parkingCarData);
			}

			PlayerPrefs.SetString("parking", JsonConvert.SerializeObject(parkingData));
		}
		catch
		{
			
		}
	}

	/// <summary>
	/// The type id is the name's position in this list, so the order matters: "Compact" is 0 and
	/// "Wywrotka" is 15.
	/// </summary>
	private int GetCarTypeId(ParkingCar parkingCar)
	{
		List<string> names = new List<string>();
		names.Add("Compact");
		names.Add("Sedan");
		names.Add("Hatchback");
		names.Add("Minivan");
		names.Add("Coupe");
		names.Add("Kombi");
		names.Add("Kabriolet");
		names.Add("Suv");
		names.Add("Limuzyna");
		names.Add("Terenowy");
		names.Add("Van");
		names.Add("Auto dostawcze");
		names.Add("Ciężarówka");
		names.Add("Pick-up");
		names.Add("Duże coupe");
		names.Add("Wywrotka");

		return names.IndexOf(parkingCar.type);
	}

	public void Store(Storehouse storehouse)
	{
		this.storehouse = new SerializableStorehouse(storehouse);
		this.Save();
	}

	public void Store(FinalStand finalStand)
	{
		this.finalStand = new SerializableFinalStand(finalStand);
		this.Save();
	}

	public void Store(Merchant merchant)
	{
		this.wholesaleBuyer = new SerializableWholesaleBuyer(merchant);
		this.Save();
	}

	public void Load(Subassemblies subassemblies)
	{
		// A null snapshot means nothing was saved for this object, so the live object is left
		// unchanged.
		if (this.subassemblies == null) {
			return;
		}
		this.subassemblies.Load(subassemblies);
	}

	public void Load(Parking parking)
	{
		if (this.parking == null) {
			return;
		}
		this.parking.Load(parking);
	}

	public void Load(Storehouse storehouse)
	{
		if (this.storehouse == null) {
			return;
		}
		this.storehouse.Load(storehouse);
	}

	public void Load(FinalStand finalStand)
	{
		if (this.finalStand == null) {
			return;
		}
		this.finalStand.Load(finalStand);
	}

	public void Load(Merchant merchant)
	{
		if (this.wholesaleBuyer == null) {
			return;
		}
		this.wholesaleBuyer.Load(merchant);
	}

	public void Load(Stand stand)
	{
		int standId = stand.standNumber - 1;
		SerializableStand standData = stands[standId];
		// An empty slot makes the stand retry once per second until a snapshot, for example from
		// Store(Stand), fills it.
		if (standData == null) {
			StartCoroutine(LoadStand(stand));
			return;
		}
		standData.Load(stand);
	}

	private IEnumerator LoadStand(Stand stand)
	{
		yield return new WaitForSeconds(1f);
		this.Load(stand);
	}

	SurrogateSelector getSurrogateSelector()
	{
		var ss = new SurrogateSelector();

		// Specify how to (de)serialize type carrying certain name 
		var Vector3SerializationSurrogate = new Vector3SerializationSurrogate();
		ss.AddSurrogate(typeof(Vector3), new StreamingContext(StreamingContextStates.All), Vector3SerializationSurrogate);

		return ss;
	}

	bool savingInProgress = false; // CZY STAN JEST ZAPISYWANY
	/// <summary>
	/// Minimum number of seconds between two file writes made through Save.
	/// </summary>
	float _lastSaveToStorage = 5;

	public void Save()
	{
		if (!savingEnabled) {
			return;
		}
		
		// If the last write was 3 seconds ago, this is false and the write is deferred.
		var save = (DateTime.UtcNow - lastSaveTimestamp).TotalSeconds >= _lastSaveToStorage;

		if (save) {
			// While a deferred write is pending, its coroutine will save the newest state, so no
			// extra write is started.
			if (!savingInProgress) {
				_save();
			}
		} else if (!savingInProgress) {
			StartCoroutine(waitToSaveCoroutine());
		}
	}

	IEnumerator waitToSaveCoroutine()
	{
		// Setting the flag first stops later Save calls from starting more coroutines before this
		// one writes.
		savingInProgress = true;

		bool waitForSave;

		do
		{
			waitForSave = (DateTime.UtcNow - lastSaveTimestamp).TotalSeconds >= _lastSaveToStorage;

			// Real-time waits keep polling even when the game's time scale is zero.
			yield return new WaitForSecondsRealtime(0.1f);
		} while (!waitForSave);

		_save();

		savingInProgress = false;
	}

	public void DeleteAll()
	{
		// With the file gone, Load returns early, so the PlayerPrefs backup is not used.
		File.Delete(savePath);
		Destroy(this);
	}

	public void EnableSaving()
	{
		savingEnabled = true;
		Save();
	}

	public void DisableSaving()
	{
		savingEnabled = false;
	}

	public void SaveFile()
	{
		// Writes at once, ignoring both savingEnabled and the five-second throttle.
		_save();
	}
}
